using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace WorkFlows.Tools.Web
{
    /// <summary>
    /// Draws the captcha text that CAI keeps in session onto a bitmap of the given size, over a
    /// hatched background with a little noise, so that it reads to a person and not as plain text.
    /// </summary>
    public class RandomImage : IDisposable
    {
        /// <summary>
        /// Seeded from the clock, so two instances created within the same tick can draw the same
        /// noise.
        /// </summary>
        private readonly Random random = new Random();

        public RandomImage(string text, int width, int height)
        {
            Text = text;
            Width = width;
            Height = height;
            // The bitmap is created here. The caller owns it and must Dispose this object to
            // release it.
            GenerateImage();
        }

        public string Text { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public Bitmap Image { get; private set; }

        public void Dispose()
        {
            if (Image != null)
                Image.Dispose();
            Image = null;
        }

        private void GenerateImage()
        {
            Image = new Bitmap(Width, Height);
            using (Graphics graphics = Graphics.FromImage(Image))
            using (var background = new HatchBrush(HatchStyle.SmallConfetti, Color.LightGray, Color.White))
            using (var textBrush = new HatchBrush(HatchStyle.LargeConfetti, Color.DimGray, Color.DarkGray))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                var rect = new Rectangle(0, 0, Width, Height);
                graphics.FillRectangle(background, rect);

                // The largest font whose text still fits the image.
                float fontSize = Height;
                Font font;
                SizeF size;
                do
                {
                    fontSize--;
                    font = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Bold);
                    size = graphics.MeasureString(Text, font);
                    if (size.Width <= Width && size.Height <= Height)
                        break;
                    // Fonts that do not fit are released here. The one that fits is released by
                    // the using block below.
                    font.Dispose();
                } while (fontSize > 1);

                using (font)
                {
                    // The text is centred both ways within the full image rectangle.
                    var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    graphics.DrawString(Text, font, textBrush, rect, format);
                }

                int noise = Math.Max(Width, Height);
                // Adds Width*Height/40 dots, each up to Max(Width,Height)/50 pixels across. For
                // example, 200x50 gives 250 dots of 0–4 px. The +1 keeps Next's bound at least 1.
                // The dots use the text brush so they blend with the letters.
                for (int i = 0; i < Width * Height / 40; i++)
                {
                    int x = random.Next(Width), y = random.Next(Height);
                    int w = random.Next(noise / 50 + 1), h = random.Next(noise / 50 + 1);
                    graphics.FillEllipse(textBrush, x, y, w, h);
                }
            }
        }
    }
}
