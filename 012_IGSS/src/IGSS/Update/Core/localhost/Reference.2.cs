namespace IGSS.Update.Core.localhost
{
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetReleaseNotesCompletedEventHandler(object sender, GetReleaseNotesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetURLCompletedEventHandler(object sender, GetURLCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetUpdateListCompletedEventHandler(object sender, GetUpdateListCompletedEventArgs e);
}
