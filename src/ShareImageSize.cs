/// <summary>
/// Share image sizes; Standart, PartnerConfig's default, is the only one.
/// </summary>
public enum ShareImageSize {
	Standart,
}
