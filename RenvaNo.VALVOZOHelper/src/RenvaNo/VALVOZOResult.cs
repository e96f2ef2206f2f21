/*
 * Carries the outcome of a service call: an application code, a service name, a success flag, a
 * message and named string return values.
 */
using System.Collections.Generic;

namespace RenvaNo
{
    public class VALVOZOResult
    {
        /// <summary>
        /// Strings start empty, Result false and ReturnVal as an empty dictionary, so a fresh
        /// instance reads as a failed, empty result.
        /// </summary>
        public VALVOZOResult() {
            AppCode = string.Empty;
            Service = string.Empty;
            Result = false;
            MessageInfo = string.Empty;

            ReturnVal = new Dictionary<string, string>();
        }

        public string AppCode {
            get;
            set;
        }
        public string Service {
            get;
            set;
        }
        public bool Result {
            get;
            set;
        }
        public string MessageInfo {
            get;
            set;
        }
        public Dictionary<string, string> ReturnVal {
            get;
            set;
        }
    }
}
