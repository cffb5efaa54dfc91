/// <summary>
/// Banner ad contract: report whether one exists, load, show, hide.
/// </summary>
public interface Ibanner
{
	bool hasBanner();
	void loadBanner();
	void ShowBanner();
	void HideBanner();
}
