/*
 * Requests a new QR code, or checks the login status of a given code string, passing each response
 * unchanged to the handler the caller supplies.
 */
using Foundation;
using System.Windows;
using System.Windows.Controls;

namespace QuaneRix
{
    class QRCodeLoginControl : LoginControlBase
    {
        #region Internal Event

        internal void GetQrcode(handler<QuaroVia.LOGetQRcode_OutParam> GetQrcodeResult)
        {
            QuaroVia.QuaneRixAPI.getQRcode(new QuaroVia.LOGetQRcode_InParam(), GetQrcodeResult.Invoke);
        }

        internal void GetQrcodeLoginStatus(string QrcodeStr, handler<QuaroVia.LOCheckQRLogin_OutParam> GetQrcodeLoginStatusResult)
        {
            QuaroVia.QuaneRixAPI.checkQRLogin(new QuaroVia.LOCheckQRLogin_InParam { qrcode = QrcodeStr }, GetQrcodeLoginStatusResult.Invoke);
        }
        #endregion
    }
}
