/*
 * Declares the read-only texts the update dialog needs, one per button caption or outcome message,
 * so any language can be added by implementing every getter.
 */
namespace VelroRix.Model.Languages
{
    public interface UpdateMessages
    {

        string MessageConnect { get;}

        string MessageDownload { get;}

        string MessageUpdate { get;}

        string MessageReady { get;}

        string MessageCancel { get;}

        string MessageContinue { get;}

        string MessageSuccessNoUpdate { get;}

        string MessageSuccessSettingUpdate { get;}

        string MessageSuccessMajorUpdate { get;}

        string MessageSuccessMajorUpdateWebsite { get;}

        string MessageFailure { get;}

    }
}
