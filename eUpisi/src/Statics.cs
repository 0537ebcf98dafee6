namespace eUpisi
{
    public static class Statics
    {
        /// <summary>
        /// Background colour of a control that has the focus, as ColorTranslator.FromHtml reads it.
        /// </summary>
        public static string OnFocusColor = "#ffffc0";
    }
}
