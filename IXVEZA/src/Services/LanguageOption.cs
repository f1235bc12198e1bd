namespace IXVEZA.Services;

// A selectable display-language entry.
public sealed record LanguageOption(string Code, string NativeName);
