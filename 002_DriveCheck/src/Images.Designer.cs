using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Images
{
	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	internal Images()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(resourceMan, null))
		{
			ResourceManager temp = new ResourceManager("centRes\u0005\u0005.centResData", typeof (Images).Assembly);
			resourceMan = temp;
		}
		return resourceMan;
	}

	internal static CultureInfo GetResourceCulture()
	{
		return resourceCulture;
	}

	internal static void SetResourceCulture(CultureInfo value)
	{
		resourceCulture = value;
	}

	internal static Bitmap GetSuccess()
	{
		object temp = GetResourceManager().GetObject("centSucess", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetWarning()
	{
		object temp = GetResourceManager().GetObject("centWarn", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetError()
	{
		object temp = GetResourceManager().GetObject("centError", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetStart()
	{
		object temp = GetResourceManager().GetObject("centStart", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetView()
	{
		object temp = GetResourceManager().GetObject("centView", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetReports()
	{
		object temp = GetResourceManager().GetObject("centReports", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetSettings()
	{
		object temp = GetResourceManager().GetObject("centSettings", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetInfo2()
	{
		object temp = GetResourceManager().GetObject("centInfo2", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetExit()
	{
		object temp = GetResourceManager().GetObject("centExit", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetSettings2()
	{
		object temp = GetResourceManager().GetObject("centSettings2", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetView2()
	{
		object temp = GetResourceManager().GetObject("centView2", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetViewImage()
	{
		object temp = GetResourceManager().GetObject("centViewImg", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetViewMarked()
	{
		object temp = GetResourceManager().GetObject("centViewMarked", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetViewProtocol()
	{
		object temp = GetResourceManager().GetObject("centViewProt", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetViewProcess()
	{
		object temp = GetResourceManager().GetObject("centViewProcess", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetViewStats()
	{
		object temp = GetResourceManager().GetObject("centViewStats", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetViewTemp()
	{
		object temp = GetResourceManager().GetObject("centViewTemp", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetBatchStart()
	{
		object temp = GetResourceManager().GetObject("centBatStart", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetLogo()
	{
		object temp = GetResourceManager().GetObject("centLogo", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetBatchView()
	{
		object temp = GetResourceManager().GetObject("centBatView", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetBatchOpen()
	{
		object temp = GetResourceManager().GetObject("centBatOpen", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetBatchSuccess()
	{
		object temp = GetResourceManager().GetObject("centBatSucess", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetBatchSettings()
	{
		object temp = GetResourceManager().GetObject("centBatSettings", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetStart2()
	{
		object temp = GetResourceManager().GetObject("centStart2", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetBatchStart2()
	{
		object temp = GetResourceManager().GetObject("centBatStart2", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetBatchSettings2()
	{
		object temp = GetResourceManager().GetObject("centBatSettings2", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetCoreIcon()
	{
		object temp = GetResourceManager().GetObject("centCoreIcon", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetHeader()
	{
		object temp = GetResourceManager().GetObject("centHeader", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetStartLogo()
	{
		object temp = GetResourceManager().GetObject("centStartLogo", resourceCulture);
		return (Bitmap)temp;
	}
}
