namespace livewall
{
    /// <summary>
    /// The news are the site's collection page, offered while the user wants news.
    /// </summary>
    class NewsAgent
    {
        public bool gotNews()
        {
            return Services.Get<IValues>()["ShowNews"] == "1";
        }

        public void ShowNews()
        {
            OptionForm.ShowOptionsTab(TabPage.tabCollections);
        }
    }
}
