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

	internal static Bitmap GetApplicationIcon()
	{
		object temp = GetResourceManager().GetObject("ApplicationIcon", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetCheckIcon()
	{
		object temp = GetResourceManager().GetObject("CheckIcon", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetDefragIcon()
	{
		object temp = GetResourceManager().GetObject("DefragIcon", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetDriveBannerHoverImage()
	{
		object temp = GetResourceManager().GetObject("DriveBannerHoverImage", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetDriveBannerImage()
	{
		object temp = GetResourceManager().GetObject("DriveBannerImage", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetDriveLaunchButtonImage()
	{
		object temp = GetResourceManager().GetObject("DriveLaunchButtonImage", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetDriveLogo()
	{
		object temp = GetResourceManager().GetObject("DriveLogo", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetHealthBannerDefaultImage()
	{
		object temp = GetResourceManager().GetObject("HealthBannerDefaultImage", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetHealthBannerHoverImage()
	{
		object temp = GetResourceManager().GetObject("HealthBannerHoverImage", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetHealthBannerImage()
	{
		object temp = GetResourceManager().GetObject("HealthBannerImage", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetHealthLaunchButtonImage()
	{
		object temp = GetResourceManager().GetObject("HealthLaunchButtonImage", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetHealthLogo()
	{
		object temp = GetResourceManager().GetObject("HealthLogo", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetInfoIcon()
	{
		object temp = GetResourceManager().GetObject("InfoIcon", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetLinkIconOne()
	{
		object temp = GetResourceManager().GetObject("LinkIconOne", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetLinkIconTwo()
	{
		object temp = GetResourceManager().GetObject("LinkIconTwo", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetLinkIconThree()
	{
		object temp = GetResourceManager().GetObject("LinkIconThree", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetLoaderIcon()
	{
		object temp = GetResourceManager().GetObject("LoaderIcon", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap GetReminderLogo()
	{
		object temp = GetResourceManager().GetObject("ReminderLogo", resourceCulture);
		return (Bitmap)temp;
	}

	internal static Bitmap SplashImage
	{
		get
		{
			object temp = GetResourceManager().GetObject("SplashImage", resourceCulture);
			return (Bitmap)temp;
		}
	}

	internal static Bitmap StatusLight
	{
		get
		{
			object temp = GetResourceManager().GetObject("StatusLight", resourceCulture);
			return (Bitmap)temp;
		}
	}

	internal static Bitmap sd()
	{
		object temp = GetResourceManager().GetObject("sd", resourceCulture);
		return (Bitmap)temp;
	}
}
