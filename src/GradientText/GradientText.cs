/*
 * Wraps text in markup chosen by Mode: 1 colors each character along a gradient between two
 * endpoint colors, 2 cycles characters through the palette, and any other value wraps the whole
 * text once with Template. The copy constructor starts from defaults, then copies only the fields
 * the source's mode uses.
 */
using System;
using App.Markers;
using UnityEngine;

internal class GradientText
{
	internal GradientText(GradientText source)
	{
		this.Template = Localizer.Get(3616);
		this.Endpoints = new string[]
		{
			Localizer.Get(3616),
			Localizer.Get(3616)
		};
		this.Palette = new string[]
		{
			Localizer.Get(3616),
			Localizer.Get(3616),
			Localizer.Get(3616),
			Localizer.Get(3616),
			Localizer.Get(3616),
			Localizer.Get(3616),
			Localizer.Get(3616)
		};
		this.PaletteSize = 7;
		// Fields that belong to other modes keep their defaults rather than the source's values.
		this.Mode = source.Mode;
		if (this.Mode != 1)
		{
			if (this.Mode != 2)
			{
				this.Template = source.Template;
			}
			else
			{
				this.PaletteSize = source.PaletteSize;
				for (int i = 0; i < this.PaletteSize; i++)
				{
					this.Palette[i] = source.Palette[i];
				}
			}
		}
		else
		{
			this.Endpoints[0] = source.Endpoints[0];
			this.Endpoints[1] = source.Endpoints[1];
		}
	}

	internal GradientText()
	{
		this.Template = Localizer.Get(3616);
		this.Endpoints = new string[]
		{
			Localizer.Get(3616),
			Localizer.Get(3616)
		};
		this.Palette = new string[]
		{
			Localizer.Get(3616),
			Localizer.Get(3616),
			Localizer.Get(3616),
			Localizer.Get(3616),
			Localizer.Get(3616),
			Localizer.Get(3616),
			Localizer.Get(3616)
		};
		this.PaletteSize = 7;
	}

	internal string Apply(string text)
	{
		string result;
		if (this.Mode != 1)
		{
			if (this.Mode != 2)
			{
				result = string.Format(Localizer.Get(3710), this.Template, text);
			}
			else
			{
				string builder = "";
				for (int i = 0; i < text.Length; i++)
				{
					// Colors repeat every PaletteSize characters: with 7 entries, the eighth
					// character (i = 7) uses Palette[0] again.
					builder = builder + string.Format(Localizer.Get(3710), this.Palette[i % this.PaletteSize], text[i]);
				}
				result = builder;
			}
		}
		else
		{
			Color start = this.ParseColor(this.Endpoints[0]);
			Color end = this.ParseColor(this.Endpoints[1]);
			int length = text.Length;
			// Dividing by length rather than length - 1 stops the last character one step short of
			// the end color: with 4 characters and red going from 0 to 1, the reds are 0, 0.25,
			// 0.5 and 0.75.
			float stepR = (end.r - start.r) / length;
			float stepG = (end.g - start.g) / length;
			float stepB = (end.b - start.b) / length;
			string builder = "";
			for (int j = 0; j < length; j++)
			{
				string hex = Localizer.Get(3532) + ColorUtility.ToHtmlStringRGB(new Color(start.r + stepR * j, start.g + stepG * j, start.b + stepB * j));
				string piece = string.Format(Localizer.Get(3710), hex, text[j]);
				builder = builder + piece;
			}
			result = builder;
		}
		return result;
	}

	private Color ParseColor(string value)
	{
		// The prefix is added only when it is absent, so values are accepted with or without it; a
		// value that fails to parse gives white.
		if (!value.StartsWith(Localizer.Get(3532)))
		{
			value = Localizer.Get(3532) + value;
		}
		if (ColorUtility.TryParseHtmlString(value, out Color color))
		{
			return color;
		}
		return Color.white;
	}

	internal int Mode;

	internal string Template;

	internal string[] Endpoints;

	internal string[] Palette;

	internal int PaletteSize;
}
