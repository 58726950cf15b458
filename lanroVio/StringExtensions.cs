namespace lanroVio
{
    public static class StringExtensions
    {
        /// <summary>
        /// Pierwsze n znaków; null daje "".
        /// </summary>
        public static string Left(this string text, int n)
        {
            if (text == null)
                return string.Empty;
            return text.Length > n ? text.Substring(0, n) : text;
        }
    }
}
