/*
 * Supplies the update dialog's texts by looking up keys in a LanguageInfo, each key made of a
 * fixed prefix plus the property's own name. Every property read performs a fresh lookup; nothing
 * is cached, so texts follow whatever the LanguageInfo returns at that moment.
 */
using AbFlexTrans;
using VelroRix.Model.Languages;

namespace VelroRix.Languages
{
    public class UpdateMessagesGeneric : UpdateMessages
    {
        /// <summary>
        /// Shared key prefix; MessageConnect, for example, looks up
        /// "AbCore.VelroRix.MessageConnect".
        /// </summary>
        private const string PREFIX = "AbCore.VelroRix.";

        /// <summary>
        /// Language source for every getter, kept as given by the constructor.
        /// </summary>
        private LanguageInfo li;

        public UpdateMessagesGeneric(LanguageInfo li)
        {
            this.li = li;
        }

        //////////////////////////////////////////
        //
        // Wird in der GUI 'proaktiv' verwendet !
        //
        //////////////////////////////////////////


        public string MessageConnect
        {
            // The key suffix must match the entry name in the language data exactly, since the
            // lookup is by string.
            get { return this.li.GetEntry(PREFIX + "MessageConnect"); }
        }

        public string MessageDownload
        {
            get { return this.li.GetEntry(PREFIX + "MessageDownload"); }
        }

        public string MessageUpdate
        {
            get { return this.li.GetEntry(PREFIX + "MessageUpdate"); }
        }

        public string MessageReady
        {
            get { return this.li.GetEntry(PREFIX + "MessageReady"); }
        }

        public string MessageCancel
        {
            get { return this.li.GetEntry(PREFIX + "MessageCancel"); }
        }

        public string MessageContinue
        {
            get { return this.li.GetEntry(PREFIX + "MessageContinue"); }
        }

        public string MessageSuccessNoUpdate
        {
            get { return this.li.GetEntry(PREFIX + "MessageSuccessNoUpdate"); }
        }

        public string MessageSuccessSettingUpdate
        {
            get { return this.li.GetEntry(PREFIX + "MessageSuccessSettingUpdate"); }
        }

        public string MessageSuccessMajorUpdate
        {
            get { return this.li.GetEntry(PREFIX + "MessageSuccessMajorUpdate"); }
        }

        public string MessageSuccessMajorUpdateWebsite
        {
            get { return this.li.GetEntry(PREFIX + "MessageSuccessMajorUpdateWebsite"); }
        }

        public string MessageFailure
        {
            get { return this.li.GetEntry(PREFIX + "MessageFailure"); }
        }
    }
}
