/*
 * Supplies the German wording for every text of the update dialog by implementing UpdateMessages
 * with fixed literals. These cover the button and step captions, the three success outcomes, the
 * no-update notice and the failure notice. Each getter returns a constant, so there is no state
 * and no call order.
 */
using System;
using VelroRix.Model.Languages;

namespace VelroRix.Languages
{
    public class UpdateMessagesDE : UpdateMessages
    {

        public string MessageConnect
        {
            get
            {
                return "Verbinden";
            }
        }

        public string MessageDownload
        {
            get
            {
                return "Download";
            }
        }

        public string MessageUpdate
        {
            get
            {
                return "Update";
            }
        }

        public string MessageReady
        {
            get
            {
                return "Fertig";
            }
        }

        public string MessageCancel
        {
            get
            {
                return "Abbrechen";
            }
        }

        public string MessageContinue
        {
            get
            {
                // The success messages quote this label as 'Fertigstellen', so changing this text
                // means changing theirs too, or the instruction will no longer match the button.
                return "Fertigstellen";
            }
        }

        public string MessageSuccessNoUpdate
        {
            get
            {
                return "Es ist kein Update notwendig. Sie besitzen bereits die aktuellste Version.";
            }
        }

        public string MessageSuccessSettingUpdate
        {
            get
            {
                // The \n line break moves the button instruction onto its own line, below the
                // report of what happened.
                return "Ein Sicherheitsupdate wurde erfolgreich eingespielt.\nKlicken Sie auf 'Fertigstellen', um das Programm neu zu starten.";
            }
        }
       
        public string MessageSuccessMajorUpdate
        {
            get
            {
                return "Ein Update wurde erfolgreich heruntergeladen.\nKlicken Sie auf 'Fertigstellen', um das Update zu installieren.";
            }
        }

        public string MessageSuccessMajorUpdateWebsite
        {
            get
            {
                return "Eine neue Version ist verfügbar.\nBitte klicken Sie auf 'Fertigstellen', um zur Downloadseite der neuen Version zu gelangen.";
            }
        }
               
        public string MessageFailure
        {
            get
            {
                // Unlike the success messages, this text has no line break and stays a single
                // paragraph.
                return "Ein Update konnte nicht durchgeführt werden. Stellen Sie sicher, dass eine Internetverbindung existiert und versuchen Sie es in einigen Stunden erneut.";
            }
        }

    }
}
