/*
 * Renders a text message as a QR code bitmap with ZXing, sized by the width and height given at
 * construction.
 */
using System;
using System.Drawing;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace RalroRa.Revit.FramingExtensions4D.SortMark.BuisnessLogic.QrBarcode
{
    public class QrImageGenerator
    {
        /// <summary>
        /// The only constructor overwrites these 200 defaults.
        /// </summary>
        private int _w = 200;
        private int _h = 200;

        public QrImageGenerator(int w, int h)
        {
            _w = w;
            _h = h;
        }
        public Bitmap GenerateQrCode(String codedMessage)
        {
            Bitmap bitmapImage = null;
            try
            {
                // Margin 0 drops the surrounding blank border, and level H gives ZXing's highest
                // error correction.
                var qrWriter = new BarcodeWriter()
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new QrCodeEncodingOptions
                    {
                        Margin = 0,
                        Height = _h,
                        Width = _w,
                        ErrorCorrection = ErrorCorrectionLevel.H
                    }
                };

                bitmapImage = qrWriter.Write(codedMessage);


            }

            catch (Exception)
            {

            }
            // If Write throws, the exception is swallowed and null is returned, so callers must
            // check for null.
            return bitmapImage;
        }
    }
}
