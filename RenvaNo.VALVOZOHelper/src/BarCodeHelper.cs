/*
 * Renders text as a barcode bitmap through ZXing's BarcodeWriter, either as a one-dimensional
 * CODE128 strip or as a QR code. Both methods follow the same path: reject empty text, build
 * EncodingOptions with the requested size and a margin of 2, trim and write the text, and turn any
 * exception into a null bitmap with its message in sOutError.
 */
using System;
using System.Drawing;

using ZXing;
using ZXing.Common;

namespace RenvaNo.VALVOZOHelper
{
    public class BarCodeHelper
    {
        /// <summary>
        /// 一维码图片,CODE128格式
        /// </summary>
        /// <param name="barText"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="sOutError"></param>
        /// <returns></returns>
        public static Bitmap BuildBar128CodeImage(string barText, int width, int height, out string sOutError)
        {
            sOutError = string.Empty;
            // Empty text returns null while sOutError stays empty, so a null result with an empty
            // error means there was nothing to encode.
            if (barText.Length == 0) return null;

            try{
                ZXing.Common.EncodingOptions ecOption = new ZXing.Common.EncodingOptions();
                ecOption.Height = height;
                ecOption.Width = width;
                ecOption.Margin = 2;
                // Bars only: a caller that wants the text under the bars draws it itself.
                ecOption.PureBarcode = true;

                BarcodeWriter wr = new BarcodeWriter();
                wr.Options = ecOption;
                wr.Format = ZXing.BarcodeFormat.CODE_128 ;

                //写入字符并生成图片
                Bitmap bmp = wr.Write(barText.Trim());
                wr = null;
                return bmp;
            }
            catch(Exception ex){
                // Failures raised by ZXing come back as null plus the exception message instead of
                // reaching the caller.
                sOutError = ex.Message ;
                return null;
            }
        }
        /// <summary>
        /// 二维码图片
        /// </summary>
        /// <param name="barText"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="sOutError"></param>
        /// <returns></returns>
        public static Bitmap BuildQRCodeImage(string barText, int width, int height, out string sOutError)
        {
            sOutError = string.Empty;
            // Same contract as the CODE128 method; PureBarcode is left unset here, so only size
            // and margin shape the QR image.
            if (barText.Length == 0) return null;

            try{
                ZXing.Common.EncodingOptions ecOption = new ZXing.Common.EncodingOptions();
                ecOption.Height = height;
                ecOption.Width = width;
                ecOption.Margin = 2;

                BarcodeWriter wr = new BarcodeWriter();
                wr.Options = ecOption;
                wr.Format = ZXing.BarcodeFormat.QR_CODE ;

                //写入字符并生成图片
                Bitmap bmp = wr.Write(barText.Trim());
                wr = null;
                return bmp;
            }
            catch(Exception ex){
                sOutError = ex.Message ;
                return null;
            }
        }
    }
}
