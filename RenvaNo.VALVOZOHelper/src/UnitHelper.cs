using System;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 正向码和运单号 保存的单位都是1分米+MM的方式
    /// 运单打印时需要转换为MEDIA的方式
    /// </summary> 
    public class UnitHelper
    {        
        /// <summary>
        /// Input is in tenths of a millimetre: 254 gives 25.4 mm, which is 1 inch.
        /// </summary>
        public static float Change1CentMM2Inch(float mmCent) { 
            return (mmCent) / 10F / 25.4F ;
        }
        
        /// <summary>
        /// 1分米转化为MediaPix对象
        /// </summary>
        /// <param name="mmCent">1分米</param>
        /// <param name="GDPix">报表设计器分辨率</param>
        /// <returns>返回MEDIA类型的像素</returns>
        public static int Change1CentMM2MediaPix(int mmCent, float GDPix = 96F){
            // 254 at the default 96 dpi gives exactly 96 pixels; results are rounded to whole
            // pixels.
            return int.Parse( Math.Round( ( mmCent / 10F / 25.4F) * GDPix,0).ToString());
        }
        /// <summary>
        /// 1个MEDIA资源的像素转化为分米
        /// </summary>
        /// <param name="pixS"></param>
        /// <param name="GDPix">报表设计器分辨率</param>
        /// <returns>返回MM的分米值(以e3为基准)</returns>
        public static int Change1MediaPix2CentMM(int pixS, float GDPix = 96F){
            // Inverse of the above: 96 pixels at 96 dpi gives 254 tenths of a millimetre.
            return int.Parse(Math.Round(pixS / GDPix  * 25.4F * 10F).ToString());
        }
    }
}
