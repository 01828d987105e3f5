/*
 * Supplies the English wording for the update dialog by implementing UpdateMessages with fixed
 * literals, member for member like the German set. No state is kept, and the getters can be read
 * in any order.
 */
using VelroRix.Model.Languages;

namespace VelroRix.Languages
{
    public class UpdateMessagesEN : UpdateMessages
    {
        public string MessageConnect
        {
            get
            {
                return "Connect";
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
                return "Finishing";
            }
        }

        public string MessageCancel
        {
            get
            {
                return "Cancel Process";
            }
        }

        public string MessageContinue
        {
            get
            {
                // The success messages tell the user to click 'close', which refers to the button
                // captioned by this property, so keep them in step when renaming it.
                return "Close";
            }
        }

        public string MessageSuccessNoUpdate
        {
            get
            {
                return "No update is necessary. You are already using the latest version.";
            }
        }

        public string MessageSuccessSettingUpdate
        {
            get
            {
                // Split by \n: the first line reports the outcome and the second says which button
                // to press and what follows.
                return "A security update has been downloaded.\nPlease click on 'close' to restart the program.";
            }
        }

        public string MessageSuccessMajorUpdate
        {
            get
            {
                return "A new major update has been downloaded.\nPlease click on 'close' to launch the setup.";
            }
        }

        public string MessageSuccessMajorUpdateWebsite
        {
            get
            {
                return "A new major update is available for downloaded.\nPlease click on 'close' to visit the download page.";
            }
        }

        public string MessageFailure
        {
            get
            {
                // Unlike the German text, this one breaks the line before the retry advice.
                return "Unable to perform an update check.\nPlease ensure that this PC is connected to the internet and please retry to start the update check again in a couple of hours.";
            }
        }
    }
}
