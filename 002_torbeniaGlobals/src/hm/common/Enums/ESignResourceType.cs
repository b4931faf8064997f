namespace hm.common.Enums
{
    public enum ESignResourceType
    {
        NotSet,
        SmartCard,
        KamuSM,
        ESIGN_TYPE_PFX
    }
}
