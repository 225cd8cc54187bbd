/// <summary>
/// One language of GameConstan.objLanguage.
/// </summary>
public class objLanguages {
}
