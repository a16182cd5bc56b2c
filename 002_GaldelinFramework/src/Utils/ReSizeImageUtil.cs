/*
 * Resizes System.Drawing images into new Bitmaps. Every overload works out a target width and
 * height and then calls the explicit-size reSizeImage. That method paints a white background and
 * draws the source stretched to fill it. The ratio-based overloads differ only in how they derive
 * the target size and in how they round it.
 */
using System;
using System.Drawing;

namespace Galdelin.Framework.Utils
{
    public class ReSizeImageUtil
    {
        /// <summary>
        /// 指定したサイズに画像のサイズを変更します。
        /// </summary>
        /// <param name="image"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Image reSizeImage(Image image, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);

            using (var g = Graphics.FromImage(bitmap))
            {
                // White is painted first so transparent regions of the source come out white in
                // the result.
                g.FillRectangle(Brushes.White, 0, 0, width, height);
                g.DrawImage(image, 0, 0, width, height);
                // Only the Graphics object is disposed; the caller owns the returned Bitmap.
                return bitmap;
            }
        }

        /// <summary>
        /// 指定した倍率で画像のサイズを変更します。
        /// </summary>
        /// <param name="image"></param>
        /// <param name="multiply"></param>
        /// <returns></returns>
        public static Image reSizeImage(Image image, double multiply)
        {
            try
            {
                // Sizes round up, so 101x51 at a multiplier of 0.5 becomes 51x26.
                var myWidth = (int)Math.Ceiling(image.Width * multiply);

                var myHeight = (int)Math.Ceiling(image.Height * multiply);

                return reSizeImage(image, myWidth, myHeight);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 縦横比を保ったまま、指定した幅と高さに収まるよう画像のサイズを変更します。
        /// </summary>
        /// <param name="image"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Image reSizeImageMinLengthLimited(Image image, int width, int height)
        {
            try
            {
                var widthRatio = (double)width / image.Width;
                var heightRatio = (double)height / image.Height;
                // The smaller ratio keeps both sides inside the box. For example, 400x200 into
                // 100x100 gives ratios 0.25 and 0.5, picks 0.25, and yields 100x50.
                var selRatio = widthRatio < heightRatio ? widthRatio : heightRatio;


                var myWidth = (int)Math.Ceiling(image.Width * selRatio);

                var myHeight = (int)Math.Ceiling(image.Height * selRatio);

                return reSizeImage(image, myWidth, myHeight);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        public static Image reSizeImageMaxLengthLimited(Image image, int width, int height)
        {

            double widthRatio = (double)width / image.Width;
            double heightRatio = (double)height / image.Height;
            // The larger ratio makes the result cover the box. For example, 400x200 into 100x100
            // picks 0.5 and yields 200x100.
            double selRatio = widthRatio > heightRatio ? widthRatio : heightRatio;


            int myWidth = (int)Math.Floor(image.Width * selRatio);

            int myHeight = (int)Math.Floor(image.Height * selRatio);


            // Sizes are floored, and any side that drops to 0 or below is raised to 1 so the
            // Bitmap always gets a positive size.
            return reSizeImage(image,
                myWidth <= 0 ? 1 : myWidth,
                myHeight <= 0 ? 1 : myHeight);
        }
    }
}
