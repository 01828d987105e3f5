/*
 * Keeps four colour tables (back, fore, border, line) keyed by skin name and tracks the current
 * skin. InitializeLookAndFeel creates the DefaultLookAndFeel; SetSkinName then records the name
 * and applies it to that look-and-feel. Each getter reads the current name and returns that skin's
 * colour, falling back to the first key's entry when the name is null or unknown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using System.Drawing;
using System.ComponentModel;


public struct SkinColors
{

    //the local DevExpress Skin
    private static System.Collections.Generic.Dictionary<String, Color> backColors = new System.Collections.Generic.Dictionary<String, Color>();
    /// <summary>
    /// All four tables are keyed by the same strings that the getters compare against the stored
    /// skin name.
    /// </summary>
    private static System.Collections.Generic.Dictionary<String, Color> foreColors = new System.Collections.Generic.Dictionary<String, Color>();
    private static System.Collections.Generic.Dictionary<String, Color> borderColors = new System.Collections.Generic.Dictionary<String, Color>();
    private static System.Collections.Generic.Dictionary<String, Color> lineColors = new System.Collections.Generic.Dictionary<String, Color>();

    /// <summary>
    /// Null until InitializeLookAndFeel runs; SetSkinName dereferences it.
    /// </summary>
    private static DefaultLookAndFeel lookAndFeel;

    private static String skinName;

    /// <summary>
    /// Runs once before first use; Dictionary.Add throws on a repeated key, so each key may appear
    /// only once per table.
    /// </summary>
    static SkinColors()
    {
        //assign the color scema

        backColors.Add("32e5e4f5-1bd0-45f7-93db-e5acb8fb4eaf", Color.FromArgb(255, 227, 239, 255));
        foreColors.Add("32e5e4f5-1bd0-45f7-93db-e5acb8fb4eaf", Color.FromArgb(255, 21, 66, 139));
        borderColors.Add("32e5e4f5-1bd0-45f7-93db-e5acb8fb4eaf", Color.FromArgb(255, 170, 206, 255));
        lineColors.Add("32e5e4f5-1bd0-45f7-93db-e5acb8fb4eaf", Color.FromArgb(255, 204, 227, 255));

        backColors.Add("28a1bff4-637b-4cc8-ab55-8dd78b7acb39", Color.FromArgb(255, 230, 230, 230));
        foreColors.Add("28a1bff4-637b-4cc8-ab55-8dd78b7acb39", Color.FromArgb(255, 50, 50, 50));
        borderColors.Add("28a1bff4-637b-4cc8-ab55-8dd78b7acb39", Color.FromArgb(255, 216, 216, 216));
        lineColors.Add("28a1bff4-637b-4cc8-ab55-8dd78b7acb39", Color.FromArgb(255, 207, 203, 194));

        // From here on, keys get no border colour, so GetBorderColor falls back to the first key's
        // entry for them.
        backColors.Add("07d2f3d1-ad74-4237-82f5-78f39edd5a33", Color.FromArgb(255, 247, 245, 241));
        foreColors.Add("07d2f3d1-ad74-4237-82f5-78f39edd5a33", Color.FromArgb(255, 0, 0, 0));
        lineColors.Add("07d2f3d1-ad74-4237-82f5-78f39edd5a33", Color.FromArgb(255, 236, 231, 221));

        backColors.Add("6e9bd2c9-e83f-4390-bf23-3411b3a9a27c", Color.FromArgb(255, 250, 250, 250));
        foreColors.Add("6e9bd2c9-e83f-4390-bf23-3411b3a9a27c", Color.FromArgb(255, 0, 0, 0));
        lineColors.Add("6e9bd2c9-e83f-4390-bf23-3411b3a9a27c", Color.FromArgb(255, 228, 228, 228));
	
        backColors.Add("5444673d-fdfd-4303-b248-1e7bb5db6658", Color.FromArgb(255, 249, 249, 251));
        foreColors.Add("5444673d-fdfd-4303-b248-1e7bb5db6658", Color.FromArgb(255, 0, 0, 0));
        lineColors.Add("5444673d-fdfd-4303-b248-1e7bb5db6658", Color.FromArgb(255, 219, 219, 232));
	
        backColors.Add("43023ed0-dcac-4f10-aa64-3c4e111fd35f", Color.FromArgb(255, 253, 253, 253));
        foreColors.Add("43023ed0-dcac-4f10-aa64-3c4e111fd35f", Color.FromArgb(255, 0, 0, 0));
        lineColors.Add("43023ed0-dcac-4f10-aa64-3c4e111fd35f", Color.FromArgb(255, 239, 239, 239));
    }

    public static String GetSkinName()
    {
        return skinName;
    }

    public static void SetSkinName(String s)
    {
        // skinName is stored before lookAndFeel is touched, so it changes even if
        // InitializeLookAndFeel was never called and the next line throws.
        skinName = s;
        lookAndFeel.LookAndFeel.SkinName = s;
    }

    public static void InitializeLookAndFeel(IContainer comp)
    {
        // Must run before SetSkinName; calling it again replaces the previous DefaultLookAndFeel.
        lookAndFeel = new DefaultLookAndFeel(comp);
    }

    public static Color GetBackColor()
    {
        String s = GetSkinName();

        // The null test comes first because ContainsKey throws on a null key; any null or unknown
        // name, e.g. one set by SetSkinName but absent here, uses the first key's colours.
        if (s == null || !backColors.ContainsKey(s))
        {
            s = "32e5e4f5-1bd0-45f7-93db-e5acb8fb4eaf";
        }

        return backColors[s];
    }
    public static Color GetForeColor()
    {
        String s = GetSkinName();

        if (s == null || !foreColors.ContainsKey(s))
        {
            s = "32e5e4f5-1bd0-45f7-93db-e5acb8fb4eaf";
        }

        return foreColors[s];
    }
    public static Color GetBorderColor()
    {
        String s = GetSkinName();

        if (s == null || !borderColors.ContainsKey(s))
        {
            s = "32e5e4f5-1bd0-45f7-93db-e5acb8fb4eaf";
        }

        return borderColors[s];
    }
    public static Color GetLineColor()
    {
        String s = GetSkinName();

        if (s == null || !lineColors.ContainsKey(s))
        {
            s = "32e5e4f5-1bd0-45f7-93db-e5acb8fb4eaf";
        }

        return lineColors[s];
    }
}
