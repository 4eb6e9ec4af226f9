/*
 * Lets a caller replace any of the report viewer's texts one at a time while the rest still come
 * from another IReportViewerMessages. Each property's getter reads the wrapped object's text and
 * hands it to get. get looks up the dictionary under the calling property's name, which
 * CallerMemberName supplies, and returns the stored text or else that base text. Setters store a
 * text under the same name through set, so nothing is copied from the base. A base text is only
 * read when its property is read, so later changes in the wrapped object still show wherever no
 * text has been set.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Reporting.WinForms;

namespace LocReport {
    /// <summary>
    /// Report viewer texts that can be set one by one.
    /// </summary>
    public class CustomReportViewerMessages : IReportViewerMessages {
        /// <summary>
        /// Messages that give every text that is not set.
        /// </summary>
        private IReportViewerMessages baseMessages = null;
        /// <summary>
        /// Texts that have been set, by property name.
        /// </summary>
        private Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// Creates a new instance of CustomReportViewerMessages.
        /// </summary>
        /// <param name="baseMessages">Messages that give every text that is not set.</param>
        public CustomReportViewerMessages(IReportViewerMessages baseMessages) {
            // Only the reference is kept. The base must not be null: every getter reads the base
            // property before get looks up the stored text, so with a null base even a text that
            // was set throws NullReferenceException.
            this.baseMessages = baseMessages;
        }

        /// <summary>
        /// Get the text set under the calling property's name.
        /// </summary>
        /// <param name="baseText">Text of the base messages.</param>
        /// <param name="name">Property name.</param>
        /// <returns>The text set, or else the base text.</returns>
        private string get(string baseText, [CallerMemberName] string name = null) {
            string text;
            // TryGetValue separates an absent key from a stored null. After PageOf = null, the
            // getter gives null, not the base text. No key is ever removed, so a stored text stays
            // until it is set again.
            return texts.TryGetValue(name, out text) ? text : baseText;
        }

        /// <summary>
        /// Set the text under the calling property's name.
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="name">Property name.</param>
        private void set(string text, [CallerMemberName] string name = null) {
            // The indexer adds or overwrites, so setting a property twice keeps only the last
            // text. Inside a property's get or set accessor, CallerMemberName gives the property's
            // own name (for example "PageOf"), so get and set use the same key.
            texts[name] = text;
        }

        /// <summary>
        /// Every property follows this one pattern, and the base property read must be the one with
        /// the same name. Otherwise an unset text would come from the wrong base text. For example,
        /// after BackButtonToolTip = "Geri" this gives "Geri", while BackMenuItemText still gives
        /// the base's text.
        /// </summary>
        public string BackButtonToolTip { get { return get(baseMessages.BackButtonToolTip); } set { set(value); } }
        public string BackMenuItemText { get { return get(baseMessages.BackMenuItemText); } set { set(value); } }
        public string DocumentMapButtonToolTip { get { return get(baseMessages.DocumentMapButtonToolTip); } set { set(value); } }
        public string DocumentMapMenuItemText { get { return get(baseMessages.DocumentMapMenuItemText); } set { set(value); } }
        public string ExportButtonToolTip { get { return get(baseMessages.ExportButtonToolTip); } set { set(value); } }
        public string ExportMenuItemText { get { return get(baseMessages.ExportMenuItemText); } set { set(value); } }
        public string FalseValueText { get { return get(baseMessages.FalseValueText); } set { set(value); } }
        public string FindButtonText { get { return get(baseMessages.FindButtonText); } set { set(value); } }
        public string FindButtonToolTip { get { return get(baseMessages.FindButtonToolTip); } set { set(value); } }
        public string FindNextButtonText { get { return get(baseMessages.FindNextButtonText); } set { set(value); } }
        public string FindNextButtonToolTip { get { return get(baseMessages.FindNextButtonToolTip); } set { set(value); } }
        public string FirstPageButtonToolTip { get { return get(baseMessages.FirstPageButtonToolTip); } set { set(value); } }
        public string LastPageButtonToolTip { get { return get(baseMessages.LastPageButtonToolTip); } set { set(value); } }
        public string NextPageButtonToolTip { get { return get(baseMessages.NextPageButtonToolTip); } set { set(value); } }
        public string NoMoreMatches { get { return get(baseMessages.NoMoreMatches); } set { set(value); } }
        public string PageOf { get { return get(baseMessages.PageOf); } set { set(value); } }
        public string PageSetupButtonToolTip { get { return get(baseMessages.PageSetupButtonToolTip); } set { set(value); } }
        public string PageSetupMenuItemText { get { return get(baseMessages.PageSetupMenuItemText); } set { set(value); } }
        public string ParameterAreaButtonToolTip { get { return get(baseMessages.ParameterAreaButtonToolTip); } set { set(value); } }
        public string PasswordPrompt { get { return get(baseMessages.PasswordPrompt); } set { set(value); } }
        public string PreviousPageButtonToolTip { get { return get(baseMessages.PreviousPageButtonToolTip); } set { set(value); } }
        public string PrintButtonToolTip { get { return get(baseMessages.PrintButtonToolTip); } set { set(value); } }
        public string PrintLayoutButtonToolTip { get { return get(baseMessages.PrintLayoutButtonToolTip); } set { set(value); } }
        public string PrintLayoutMenuItemText { get { return get(baseMessages.PrintLayoutMenuItemText); } set { set(value); } }
        public string PrintMenuItemText { get { return get(baseMessages.PrintMenuItemText); } set { set(value); } }
        public string ProgressText { get { return get(baseMessages.ProgressText); } set { set(value); } }
        public string RefreshButtonToolTip { get { return get(baseMessages.RefreshButtonToolTip); } set { set(value); } }
        public string RefreshMenuItemText { get { return get(baseMessages.RefreshMenuItemText); } set { set(value); } }
        public string SearchTextBoxToolTip { get { return get(baseMessages.SearchTextBoxToolTip); } set { set(value); } }
        public string SelectAll { get { return get(baseMessages.SelectAll); } set { set(value); } }
        public string SelectAValue { get { return get(baseMessages.SelectAValue); } set { set(value); } }
        public string StopButtonToolTip { get { return get(baseMessages.StopButtonToolTip); } set { set(value); } }
        public string StopMenuItemText { get { return get(baseMessages.StopMenuItemText); } set { set(value); } }
        public string TextNotFound { get { return get(baseMessages.TextNotFound); } set { set(value); } }
        public string TotalPagesToolTip { get { return get(baseMessages.TotalPagesToolTip); } set { set(value); } }
        public string TrueValueText { get { return get(baseMessages.TrueValueText); } set { set(value); } }
        public string UserNamePrompt { get { return get(baseMessages.UserNamePrompt); } set { set(value); } }
        public string ViewReportButtonText { get { return get(baseMessages.ViewReportButtonText); } set { set(value); } }
        public string ViewReportButtonToolTip { get { return get(baseMessages.ViewReportButtonToolTip); } set { set(value); } }
        /// <summary>
        /// When a property is read, a base text that was set to null comes through as null just
        /// like any other base value; get does not treat it specially.
        /// </summary>
        public string ZoomControlToolTip { get { return get(baseMessages.ZoomControlToolTip); } set { set(value); } }
        public string ZoomMenuItemText { get { return get(baseMessages.ZoomMenuItemText); } set { set(value); } }
        public string ZoomToPageWidth { get { return get(baseMessages.ZoomToPageWidth); } set { set(value); } }
        public string ZoomToWholePage { get { return get(baseMessages.ZoomToWholePage); } set { set(value); } }
    }
}
