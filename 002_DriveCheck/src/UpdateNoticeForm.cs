using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using AbSettingsKeeper;
using AbCommons.Internet;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;

using AbFlexTrans;

/// <summary>
/// Diese Form listet mögliche Probleme auf und bietet Dialoge an, die von
/// Benutzer zu einem Eingriff auffordern.
/// Die Form arbeitet mit AbFLexTrans() zusammen
/// </summary>
sealed public partial class UpdateNoticeForm : XtraForm {

    #region member

    /// <summary> Höhe der Form zu Beginn. </summary>
    readonly int _normalFormHeight;
    readonly SettingsKeeper _settingsKeeper;
    /// <summary>
    /// Every matched entry of this run, known or new; "ask later" writes all of them back to the
    /// settings.
    /// </summary>
    private List<string> _matchedEntries;

    /// <summary>
    /// Set when program lines were found but all were already known; ShowPrompt then returns No
    /// without showing the form.
    /// </summary>
    bool _shouldCloseForm;  /// wird _shouldCloseForm auf true gesetzt, wird niemals die Form angezeigt
    /// <summary>
    /// Stays at its default None when the form is closed from the title bar.
    /// </summary>
    DialogResult _closeResult;

    private string _subjectLabelText;

    private string _updateComment = string.Empty;

    /// <summary> Wird auf true gesetzt sobald alles initialliisiert ist. </summary>
    private bool _initDone;

    /// <summary>
    /// Zero until the first ExpandForm(true), which stores the full designer height here.
    /// </summary>
    private int _expandedFormHeight;

    /// <summary> Gibt an, ob sich die Form im expandierten Zustand befindet. </summary>
    private bool _isExpanded;

    private string _productLink;

    #endregion

    #region ctor

    /// <summary>
    /// FillForm must run before FillInformationList, because each listed entry starts with
    /// _subjectLabelText set there.
    /// </summary>
    public UpdateNoticeForm(LanguageInfo currentLanguage, IEnumerable<string> lines, SettingsKeeper settingsKeeper, int exitCode) {
        this._settingsKeeper = settingsKeeper;
        this.InitializeComponent();
        _initDone = true;
        // Wir initialisiern hier die normale Formhöhe, bevor die Listen gefüllt wird.
        _normalFormHeight = this.Height;

        FillForm(currentLanguage);
        FillInformationList(lines, exitCode);
        // ExpandForm(true) shrinks the window height to 341 + 46 + 50 = 437, just below the expand
        // button, so the list group starting at Y 430 is cut off; _isExpanded true marks this
        // short view.
        ExpandForm(true);  /// Expandierte Form ausblenden
        _isExpanded = true;
        // If the lower-cased culture name contains the first string, that same string becomes the
        // link part, otherwise the second one; LanguageCultureName must not be null.
        _productLink = currentLanguage.LanguageCultureName.ToLower().Contains(StringTable.GetString(-14519449)) ? StringTable.GetString(-14519449) : StringTable.GetString(-14519442);
    }

    /// <summary>
    /// Two modes: if any line is a program line, only those are listed, formatted; otherwise all
    /// lines are listed raw plus an exit-code line. lines is enumerated twice and must yield the same
    /// items again.
    /// </summary>
    private void FillInformationList(IEnumerable<string> lines, int exitCode) {
        _matchedEntries = new List<string>();    /// In diese Liste setzen wir alle gefundenen Einträge. Sie werden
                                                                    /// später zu den bekannten Einträgen in _settingsKeeper hinzugefügt.
        bool newEntryAdded = false;
        bool foundProgramLine = false;


        foreach (string entry in lines) {
            if (entry != null && EntryContainsProgramLine(entry)) {
                foundProgramLine = true;
                // The entry is subject text + separator + version digits + separator + text after
                // the last ')'. Stored entries are compared with this whole string, so a subject
                // text in another language never matches earlier ones.
                string outEntry = _subjectLabelText;

                outEntry += StringTable.GetString(-14519436) + GetProgramVersion(entry) + StringTable.GetString(-14519428);
                outEntry += GetNameWithVersion(entry);

                // When the skip period is over or no date is stored, this returns false and every
                // entry counts as new.
                if (IsKnownEntry(outEntry) == false) {    /// Einträge die schon bekannt sind werden hier nicht hinzugefügt.
                    FilesListBox.Items.Add(outEntry);
                    newEntryAdded = true;
                }

                // Known entries are kept here too, so saving does not drop them from the stored
                // list.
                _matchedEntries.Add(outEntry);    /// Alle Einträge werden hier später zum Key hinzugefügt.


                // Overwritten for each match; the last matched entry decides the update link.
                SetUpdateComment(outEntry);
            }
        }

        if (foundProgramLine) {
            // True only if every program line was already known, which suppresses the dialog.
            _shouldCloseForm = !newEntryAdded;
            return;  /// wenn das Programm gefunden wird, diese Liste nicht fortsetzen.
        }



        foreach (string entry in lines) {
            if(entry != null) {
                string line = entry.Replace(StringTable.GetString(-14519478), string.Empty);
                FilesListBox.Items.Add(line);
            }
        }
        // Reached only in the raw mode; the exit code is appended as decimal text.
        FilesListBox.Items.Add(StringTable.GetString(-14519471) + exitCode);
    }

    private bool IsKnownEntry(string inComingEntry) {

        if (IsSkipPeriodOver()) {
            return false;
        }

        string storedValue = string.Empty;

        /// bekannte Einträge holen
        SettingEntry entry = _settingsKeeper.GetEntry(StringTable.GetString(-14519458));
        if (entry != null) {
            storedValue = entry.Value;
        }

        // At most 100 parts; from the 100th entry on, the rest stays joined with the separator and
        // never equals a single entry.
        string[] knownEntries = storedValue.Split(new[] { StringTable.GetString(-14519971) }, 100, StringSplitOptions.None);

        // das wollen wir vergleichen
        foreach (string knownEntry in knownEntries) {
            if (inComingEntry != null && inComingEntry.Equals(knownEntry)) {
                return true;
            }
        }

        return false;
    }

    private bool IsSkipPeriodOver() {
        // Tagesnummer von heute bilden.
        const int daysPerYear = 366;
        // Day number = year * 366 + day of year. Year Y runs from Y*366+1 to Y*366+366 and the
        // next year starts above that, so later days always give larger numbers; year 9999 still
        // fits in int.
        int today = DateTime.Now.Year*daysPerYear + DateTime.Now.DayOfYear;

        try {
            var entry = _settingsKeeper.GetEntry(StringTable.GetString(-14519502));

            if (entry == null) {
                return true;
            }

            string value = entry.Value;

            // A missing value throws here and is caught below, like any text that is not an
            // integer.
            int skipUntil = int.Parse(value);  // Fehler wenn value null

            // Saving on day number N stores N+7, so known entries are honoured through N+7 and
            // ignored again from N+8.
            return (skipUntil < today);
        }
        catch {
            return true;
        }
    }

    #endregion

    #region entry processing

    /// <summary>Bekommt den Eintrag und setzt daraus den Kommentar für den Update-Link zusammen.</summary>
    /// <param name="entry">der einlaufende Eintrag.</param>
    private void SetUpdateComment(string entry) {
        // Keeps the text after the first ':'; without ':' IndexOf gives -1 and the whole entry is
        // kept.
        entry = entry.Substring(entry.IndexOf(':')+1, entry.Length - (entry.IndexOf(':') +1) );
        _updateComment = string.Empty;

        /// Einträge trennen und lange Leerstellen entfernen
        string[] entries = entry.Split(new[] { ' ' }, 10);   /// Text des Eintrags enthält Leerstellen, in höchstens 10 Teile trennen
        // Split yields at most 10 parts, so from the tenth word on the rest stays in one part with
        // inner spaces; empty parts from repeated spaces are dropped and the others joined with
        // the separator string.
        bool isFirst = true;
        foreach (string subEntry in entries) {
            if (subEntry != null) {
                string word = subEntry.Trim();
                if (word.Length >= 1) {
                    if (isFirst == false) {
                        _updateComment += StringTable.GetString(-14519542);
                    }
                    isFirst = false;
                    _updateComment += word;
                }
            }
        }
    }

	/// <summary> Liest den Text nach der letzten schließenden Klammer aus einem Eintrag aus.</summary>
	/// <param name="entry">Eintrag der gescannt wird</param>
	/// <returns>Text nach der letzten schließenden Klammer</returns>
    static string GetNameWithVersion(string entry) {
    	// Without ')' LastIndexOf gives -1 and the whole entry is returned; for "a(1)b" it returns
    	// "b".
    	int fileClose = entry.LastIndexOf(')');
    	return entry.Substring(fileClose+1, entry.Length - fileClose -1);
    }

    /// <summary> Prüft wenn ein bestimmtes Programm gefunden wurde. Dieser gefundene Eintrag wird dem Benutzer nicht
    /// angezeigt. Es wird ein anderes Formular angezeigt.</summary>
    /// <param name="entry">Ein Eintrag der gefunden wurde.</param>
    /// <returns> Wenn der Eintrag zu dem Programm gehört zurück</returns>
    static bool EntryContainsProgramLine(string entry) {
        if (entry == null) {
            return false;
        }
        entry = entry.Trim();
        if (entry.Length < 1) {
            return false;
        }
        if (IsDigit(entry[0]) == false) {    /// Eintrag beginnt mit einer Nummer, die wir prüfen.
            return false;
        }
        // The trimmed entry must start with an ASCII digit, contain both strings and not end with
        // the second.
        return entry.Contains(StringTable.GetString(-14519534)) && entry.Contains(StringTable.GetString(-14519526)) && entry.EndsWith(StringTable.GetString(-14519526)) == false;
    }

    /// <summary> Liest die Versionsnbummer aus dem übergebenen Eintrag aus.</summary>
    /// <param name="entry">der Eintrag der gescannt werden soll</param>
    /// <returns>die Versionsnummer des Programms</returns>
    static string GetProgramVersion(string entry) {

        /// Versionsnummer nach der öffnenden Klammer isolieren
        int fileOpen = entry.IndexOf('(');
        string version = string.Empty;   /// Versionsnummer extrahieren

        // Without '(' the scan starts at index 0. Only digits directly after '(' are taken: "12
        // (345x" gives "345"; a non-digit right after '(' gives an empty string.
        for (int i = fileOpen+1; i < entry.Length; i++) {
            if (IsDigit(entry[i]) == false) {
                break;
            }
            version += entry[i];
        }
        return version;
    }
    /// <summary> Prüft ob das übergebene Zeichen eine Zahl ist.</summary>
    /// <param name="character">das zu prüfende zeichen.</param>
    /// <returns>true wenn das Zeichen eine Zahl ist</returns>
    public static bool IsDigit(char character) {
        // Accepts only ASCII '0' to '9'; char.IsDigit would also accept other Unicode decimal
        // digits.
        return character.Equals('0') || character.Equals('1') || character.Equals('2') || character.Equals('3')
            || character.Equals('4') || character.Equals('5') || character.Equals('6') || character.Equals('7')
            || character.Equals('8') || character.Equals('9');
    }
    #endregion

    #region form control
    private void FillForm(LanguageInfo currentLanguage) {
        _subject.Text = currentLanguage.GetEntry(StringTable.GetString(-14519326));
        _comments.Text = currentLanguage.GetEntry(StringTable.GetString(-14519354));
        Text = currentLanguage.GetEntry(StringTable.GetString(-14519326));

        // This text begins every entry written to the known list, so changing it changes all
        // stored keys.
        _subjectLabelText = currentLanguage.GetEntry(StringTable.GetString(-14519380));

        _btnCancel.Text = currentLanguage.GetEntry(StringTable.GetString(-14519403));
        _btnCancel.Description = currentLanguage.GetEntry(StringTable.GetString(-14519738));

        _btnAskLater.Text = currentLanguage.GetEntry(StringTable.GetString(-14519756));
        _btnAskLater.Description = currentLanguage.GetEntry(StringTable.GetString(-14519583));

        _btnUpdateLatestFiles.Text = currentLanguage.GetEntry(StringTable.GetString(-14519597));
        _btnUpdateLatestFiles.Description = currentLanguage.GetEntry(StringTable.GetString(-14519618));

        _btnExpand.Text = currentLanguage.GetEntry(StringTable.GetString(-14519954));
    }

    private void ExpandForm(bool showExpandedForm) {
        if (showExpandedForm) {
            // Captured once, so toggling back always restores the height the form had before the
            // first shrink.
            if(_expandedFormHeight == 0) {
                _expandedFormHeight = Size.Height;
            }
            Size = new Size(Size.Width, _btnExpand.Location.Y + _btnExpand.Height + 50);
            _isExpanded = true;
        }
        else {
            Size = new Size(Size.Width, _expandedFormHeight);
            _isExpanded = false;
        }
    }

    #region show form

    public DialogResult ShowPrompt(IWin32Window rootWindow) {

        // A suppressed form gives No, the same result as "ask later", without showing anything.
        if (_shouldCloseForm == false) {
            ShowDialog(rootWindow);
            return _closeResult;
        }
        return DialogResult.No;
    }


    #endregion

    #endregion


    private void AskLater_Click(object sender, EventArgs e) {

        List<string> entriesToStore = new List<string>();

        // Current entries go first, so they stay ahead of the 100-part limit when read back;
        // duplicates among them are not removed.
        foreach (string knownEntry in _matchedEntries) {   /// erstmal alle gefundenen Einträge in entriesToStore packen
            entriesToStore.Add(knownEntry);
        }

        string storedValue = string.Empty;

        /// bereits bekannte Einträge aus den Einstellungen hinzufügen
        SettingEntry entry = _settingsKeeper.GetEntry(StringTable.GetString(-14519458));

        if (entry != null) {
            storedValue = entry.Value;
        }


        string[] knownEntries = storedValue.Split(new[] { StringTable.GetString(-14519971) }, 100, StringSplitOptions.None);

        foreach (string knownEntry in knownEntries) {
            // Stored entries are added only if non-empty and not yet present.
            if (knownEntry != null && knownEntry.Length >= 1 && !entriesToStore.Contains(knownEntry)) {
                entriesToStore.Add(knownEntry);
            }
        }


        string serializedString = string.Empty;

        bool isFirst = true;
        foreach (string entryToStore in entriesToStore) {
            if (isFirst) {
                serializedString += entryToStore;
                isFirst = false;
            }
            else {
                // This separator must match the one in the reading Split calls, or the whole
                // list reads back as one entry.
                serializedString = serializedString + StringTable.GetString(-14519971) + entryToStore;
            }
        }

        // Same keys as read in IsKnownEntry and IsSkipPeriodOver.
        _settingsKeeper.SetEntry(StringTable.GetString(-14519458), serializedString);


        //// Datum des Einfügens für die nächsten 7 Tage zwischenspeichern
        const int daysPerYear = 366;
        // Same day number as in IsSkipPeriodOver, seven days ahead.
        int skipUntil = (DateTime.Now.Year*daysPerYear + DateTime.Now.DayOfYear) + 7;
        _settingsKeeper.SetEntry(StringTable.GetString(-14519502), skipUntil.ToString());

        _closeResult = DialogResult.No;
        Close();
    }

	private void CommandLinkExe_Click(object sender, EventArgs e) {

		// _updateComment holds the words of the last matched program line and is empty when none
		// matched.
		string url = StringTable.GetString(-14520027) + _productLink + StringTable.GetString(-14520004) + _updateComment + StringTable.GetString(-14520045);

		InternetTools.OpenURL(url);
	}

	/// <summary> Schließt die Form mit dem Ergebnis DialogResult.Yes.</summary>
	/// <param name="sender">nicht verwendet.</param>
	/// <param name="e">nicht verwendet.</param>
	private void CommandLink_Click(object sender, EventArgs e) {
		// Yes reaches the caller through ShowPrompt.
		_closeResult = DialogResult.Yes;
		Close();
	}

	private void _expanded_Click(object sender, EventArgs e) {
		ExpandForm(!_isExpanded);
    }
}
