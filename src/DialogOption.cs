/// <summary>
/// Both enums list a none value first, so default values are DO_NONE and RE_NONE.
/// </summary>
public enum DialogOption { DO_NONE, DO_YES, DO_YES_NO }
public enum ResultOption { RE_NONE, RE_YES, RE_NO }
