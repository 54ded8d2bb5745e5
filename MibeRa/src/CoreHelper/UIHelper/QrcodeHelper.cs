/*
 * Renders text into a QR code PNG under the temp folder and returns its path. The file name is the
 * MD5 hash of the content, so the same content always maps to the same path, and each call
 * rewrites that file.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using QRCoder;

namespace MibeRa.CoreHelper.UIHelper
{
    /// <summary>
    /// 二维码图片：把内容编码为 PNG 文件，返回其路径（同一内容同一文件）
    /// </summary>
    public class QrcodeHelper
    {
        private static readonly Lazy<QrcodeHelper> _instance = new Lazy<QrcodeHelper>(() => new QrcodeHelper());

        /// <summary>
        /// 当前实例
        /// </summary>
        public static QrcodeHelper Instance
        {
            get { return _instance.Value; }
        }

        private QrcodeHelper()
        {
        }

        /// <summary>
        /// 生成二维码图片
        /// </summary>
        /// <param name="content">二维码内容</param>
        /// <returns>PNG 文件路径</returns>
        public string CreateQrcode(string content)
        {
            string name;
            // MD5 only names the file: its 16 bytes become 32 uppercase hex characters once the
            // dashes are removed.
            using (var md5 = MD5.Create())
                name = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(content))).Replace("-", "");
            string path = Path.Combine(Path.GetTempPath(), "Qrcode", name + ".png");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Error correction level Q is used, and GetGraphic(10) draws each module as 10 by 10
            // pixels.
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.Q))
                File.WriteAllBytes(path, new PngByteQRCode(data).GetGraphic(10));
            return path;
        }
    }
}
