/*
 * Builds gloss backgrounds as bitmaps and caches them. Each style (light, light error, dark, dark
 * error and a bordered slate-grey variant) has one static slot. Each Get method returns the cached
 * bitmap when its size matches the request. Otherwise it calls the matching Dispose method, which
 * frees the old bitmap and its Graphics, and draws a new bitmap with GlossFill. Callers share
 * these bitmaps and do not own them. A later request for the same style at another size disposes
 * the bitmap an earlier caller received.
 */
using System;
using System.Drawing;
using fr.talvatec.transit.enums;

namespace fr.talvatec.transit.utils {
    /// <summary>
    /// Cette classe permet de construire plusieurs types de lignes basées sur des fonds dégradés.
    /// Chacun des appels à ses méthodes publiques renvoie la ligne déjà construite.
    /// Cependant, aucune ligne n'est reconstruite tant qu'une ligne utilisant ses mêmes caractéristiques
    /// est déjà construite.
    /// </summary>
    internal class GraphicUtils {

        /// <summary>
        /// Each bitmap is paired with the Graphics that draws on it, and the two are always
        /// disposed together.
        /// </summary>
        private static Bitmap bmpLight;
        private static Graphics bmpLightGfx;
        private static Bitmap bmpLightError;
        private static Graphics bmpLightErrorGfx;
        private static Bitmap bmpDark;
        private static Graphics bmpDarkGfx;
        private static Bitmap bmpDarkError;
        private static Graphics bmpDarkErrorGfx;
        private static Bitmap bmpManila;
        private static Graphics bmpManilaGfx;

        public static Bitmap GetLightFill(int width, int height) {
            // The cache is keyed on size only. The colour comes from a fixed constant, so a
            // matching size means an identical image.
            if (bmpLight == null || bmpLight.Height != height || bmpLight.Width != width) {
                // On the first call this does nothing, because the field is still null.
                DisposeLightFill();
                bmpLight = new Bitmap(width, height);
                bmpLightGfx = Graphics.FromImage(bmpLight);
                // FromArgb(int) reads the top byte as alpha. This value leaves that byte at
                // zero, so GlossFill makes the colour opaque.
                Color color = Color.FromArgb((int)Colors.LIGHT_2);
                GlossFill(bmpLightGfx, color, width, height);
            }
            return bmpLight;
        }

        public static void DisposeLightFill() {
            if (bmpLight != null) {
                bmpLightGfx.Dispose();
                bmpLight.Dispose();
                // Setting the field to null makes the next Get rebuild the bitmap and makes a
                // second Dispose call do nothing.
                bmpLight = null;
            }
        }

        public static Bitmap GetLightErrorFill(int width, int height) {
            if (bmpLightError == null || bmpLightError.Height != height || bmpLightError.Width != width) {
                DisposeLightErrorFill();
                bmpLightError = new Bitmap(width, height);
                bmpLightErrorGfx = Graphics.FromImage(bmpLightError);
                Color color = Color.FromArgb((int)Colors.LIGHT_2_ERROR);
                GlossFill(bmpLightErrorGfx, color, width, height);
            }
            return bmpLightError;
        }

        public static void DisposeLightErrorFill() {
            if (bmpLightError != null) {
                bmpLightErrorGfx.Dispose();
                bmpLightError.Dispose();
                bmpLightError = null;
            }
        }

        public static Bitmap GetDarkFill(int width, int height) {
            if (bmpDark == null || bmpDark.Height != height || bmpDark.Width != width) {
                DisposeDarkFill();
                bmpDark = new Bitmap(width, height);
                bmpDarkGfx = Graphics.FromImage(bmpDark);
                Color color = Color.FromArgb((int)Colors.DARK_2);
                GlossFill(bmpDarkGfx, color, width, height);
            }
            return bmpDark;
        }

        public static void DisposeDarkFill() {
            if (bmpDark != null) {
                bmpDarkGfx.Dispose();
                bmpDark.Dispose();
                bmpDark = null;
            }
        }

        public static Bitmap GetDarkErrorFill(int width, int height) {
            if (bmpDarkError == null || bmpDarkError.Height != height || bmpDarkError.Width != width) {
                DisposeDarkErrorFill();
                bmpDarkError = new Bitmap(width, height);
                bmpDarkErrorGfx = Graphics.FromImage(bmpDarkError);
                Color color = Color.FromArgb((int)Colors.DARK_2_ERROR);
                GlossFill(bmpDarkErrorGfx, color, width, height);
            }
            return bmpDarkError;
        }

        public static void DisposeDarkErrorFill() {
            if (bmpDarkError != null) {
                bmpDarkErrorGfx.Dispose();
                bmpDarkError.Dispose();
                bmpDarkError = null;
            }
        }

        public static Bitmap GetManilaFill(int width, int height) {
            if (bmpManila == null || bmpManila.Height != height || bmpManila.Width != width) {
                DisposeManilaFill();
                bmpManila = new Bitmap(width, height);
                bmpManilaGfx = Graphics.FromImage(bmpManila);
                // The border colour is converted the same way as the fill colours above. The fill
                // itself uses SlateGray.
                Color borderColor = Color.FromArgb((int)Colors.BUTTON_2);
                GlossFill(bmpManilaGfx, Color.SlateGray, width, height);
                // DrawRectangle with a 1-pixel pen covers one pixel beyond the given size, so
                // width-1 and height-1 keep the outline inside the bitmap. For a 240x25 bitmap it
                // runs from (0,0) to (239,24).
                using (Pen pen = new Pen(borderColor, 1))
                    bmpManilaGfx.DrawRectangle(pen, new Rectangle(0, 0, width - 1, height - 1));
            }
            return bmpManila;
        }

        public static void DisposeManilaFill() {
            if (bmpManila != null) {
                bmpManilaGfx.Dispose();
                bmpManila.Dispose();
                bmpManila = null;
            }
        }

        public static Color GetBrighterColor(Color c) {
            // Each channel rises by 20, clamped at 255: (250,100,0) becomes (255,120,20). The
            // three-argument FromArgb drops the original alpha, so the result is opaque.
            Color brighterColor = Color.FromArgb(Math.Min(255, c.R + 20), Math.Min(255, c.G + 20), Math.Min(255, c.B + 20));
            return brighterColor;
        }

        public static Color GetDarkerColor(Color c) {
            // Each channel falls by 20, clamped at 0: (10,100,255) becomes (0,80,235). The result
            // is opaque.
            Color darkerColor = Color.FromArgb(Math.Max(0, c.R - 20), Math.Max(0, c.G - 20), Math.Max(0, c.B - 20));
            return darkerColor;
        }

        /// <summary>
        /// The top half is a gradient from white to the brightened colour, and the bottom half is
        /// solid colour. With an odd height, for example 25, the bottom half takes the extra row.
        /// </summary>
        public static void GlossFill(Graphics g, Color color, int width, int height) {
            // Full alpha is forced before brightening, so both halves are opaque whatever alpha
            // the caller's colour carries.
            color = Color.FromArgb(255, color);
            Color brighterColor = GetBrighterColor(color);
            // The gradient covers the first height/2 rows. With a height of 24 that is rows 0 to
            // 11.
            GradientFill.Fill(
                g,
                new Rectangle(0, 0, width, height / 2),
                Color.White,
                brighterColor,
                GradientFill.FillDirection.TopToBottom
            );
            SolidBrush brush = new SolidBrush(color);
            // The solid part starts at row height/2 and takes height - height/2 rows, so the
            // halves meet without a gap or an overlap. With a height of 24 that is rows 12 to 23.
            g.FillRectangle(
                brush,
                new Rectangle(0, height / 2, width, height - height / 2)
            );
            brush.Dispose();
        }

    }
}
