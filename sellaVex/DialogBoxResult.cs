namespace sellaVex
{
	/// <summary>
	/// Retrurn from a dialog box with individual buttons.
	/// </summary>
	enum DialogBoxResult
	{
        /// <summary>
        /// Button 1
        /// </summary>
		Button1 = 0,
        /// <summary>
        /// button 2
        /// </summary>
        Button2 = 1,
        /// <summary>
        /// button 3
        /// </summary>
		Button3 = 2
	}
}
