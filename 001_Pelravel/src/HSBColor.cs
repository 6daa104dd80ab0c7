using System;
using System.Drawing;

namespace Pelravel
{
	/// <summary>
	/// Colour shifts in the HSB (hue, saturation, brightness) model, used to shade the faces of
	/// the bars and slices. Hue is in degrees (0-360, wrapping); brightness runs 0-255 like the
	/// colour's own channels and is clamped at both ends. Alpha is kept.
	/// </summary>
	public static class HSBColor
	{
		public static Color ShiftBrighness(Color c, int brightnessDelta)
		{
			float h, s, b;
			ToHSB(c, out h, out s, out b);
			b = Math.Max(0f, Math.Min(255f, b + brightnessDelta));
			return FromHSB(c.A, h, s, b);
		}

		public static Color ShiftHue(Color c, int hueDelta)
		{
			float h, s, b;
			ToHSB(c, out h, out s, out b);
			h = ((h + hueDelta) % 360f + 360f) % 360f;
			return FromHSB(c.A, h, s, b);
		}

		private static void ToHSB(Color c, out float h, out float s, out float b)
		{
			int max = Math.Max(c.R, Math.Max(c.G, c.B));
			int min = Math.Min(c.R, Math.Min(c.G, c.B));
			float delta = max - min;
			b = max;
			s = max == 0 ? 0f : delta * 255f / max;
			if (delta == 0)
				h = 0f;
			else if (max == c.R)
				h = 60f * (((c.G - c.B) / delta + 6f) % 6f);
			else if (max == c.G)
				h = 60f * ((c.B - c.R) / delta + 2f);
			else
				h = 60f * ((c.R - c.G) / delta + 4f);
		}

		private static Color FromHSB(int alpha, float h, float s, float b)
		{
			float chroma = b * s / 255f;
			float x = chroma * (1f - Math.Abs((h / 60f) % 2f - 1f));
			float m = b - chroma;
			float r, g, bl;
			if (h < 60) { r = chroma; g = x; bl = 0; }
			else if (h < 120) { r = x; g = chroma; bl = 0; }
			else if (h < 180) { r = 0; g = chroma; bl = x; }
			else if (h < 240) { r = 0; g = x; bl = chroma; }
			else if (h < 300) { r = x; g = 0; bl = chroma; }
			else { r = chroma; g = 0; bl = x; }
			return Color.FromArgb(alpha, (int)Math.Round(r + m), (int)Math.Round(g + m), (int)Math.Round(bl + m));
		}
	}
}
