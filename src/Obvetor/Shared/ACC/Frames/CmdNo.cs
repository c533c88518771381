/*
 * Each enum gives the command numbers of one command class. A member without an explicit value
 * takes the previous value plus one, and every enum with members starts at 1, so 0 is assigned in
 * none of them. These values travel as bytes, so inserting or reordering a member renumbers every
 * later member of that enum; new commands belong at the end.
 */
namespace Obvetor.Shared.ACC.Frames
{
    // Command numbers (header byte 13) of each command class. They are unique only within their
    // class. The enums without members are only cast to and from the byte.

    public enum CmdNoAVLU : byte
    {
        /// <summary>
        /// Every value here is written out, 1 to 14.
        /// </summary>
        Add = 1, Refresh = 2, Delete = 3, Export = 4, Change = 5, Print = 6, NotificationAssign = 7,
        NotificationUnassign = 8, Dispose = 9, StatusChange = 10, SetUnsubscribe = 11, SetSubscribe = 12,
        XMLExport = 13, ImportZUlicamiTerytycznymi = 14
    }

    /// <summary>
    /// Add = 1 through Refresh = 6.
    /// </summary>
    public enum CmdNoBSiS : byte { Add = 1, Change, ChangeParent, Delete, Move, Refresh }

    public enum CmdNoCatalog : byte { FullRefresh = 1, PartialRefresh }

    public enum CmdNoDTG : byte
    {
        /// <summary>
        /// DataFrame = 1 through dtgRefreshStatus = 8.
        /// </summary>
        DataFrame = 1, RefreshData, Assign, CmdOTAS, dtgAck, dtgMsgToBase, dtgRefreshData, dtgRefreshStatus
    }

    /// <summary>
    /// DataFrame = 1 through cndtsStatus = 6.
    /// </summary>
    public enum CmdNoDTS : byte { DataFrame = 1, RefreshData, DataPrimaryHasNoGps, CmdOTAS, cndtsData, cndtsStatus }

    public enum CmdNoELTE : byte
    {
        /// <summary>
        /// DataFrame = 1 through XELTE = 8, then elteRefreshData = 9 and elteRefreshStatus = 10.
        /// </summary>
        DataFrame = 1, RefreshData, RefreshELTE, RefreshELTEParam, CmdOTAS, Activate, Deactivate, XELTE,
        elteRefreshData, elteRefreshStatus
    }

    public enum CmdNoJedn : byte
    {
        /// <summary>
        /// DodajJedn = 1 through UsunUzytkownika = 10.
        /// </summary>
        DodajJedn = 1, ModyfikujJedn, UsunJedn, PrzeniesJedn, DodajKnpw, ModyfikujKnp, UsunKnp,
        DodajUzytkownika, ModyfikujUzytkownika, UsunUzytkownika
    }

    public enum CmdNoMap : byte
    {
        /// <summary>
        /// MapRequest = 1 through XMapRouteReply = 24, e.g. GisPointAdd = 12 and XMapDataRequest =
        /// 21.
        /// </summary>
        MapRequest = 1, MapCancel, MapRefresh, LayerRequest, LayerCancel, LayerAssign, LayerUnassign,
        PlotLayerRefresh, HPlotLayerRefresh, GisFramesRequest, GisFramesCancel, GisPointAdd, GisPointModify,
        GisPointDelete, GisLineAdd, GisLineModify, GisLineDelete, GisAreaAdd, GisAreaModify, GisAreaDelete,
        XMapDataRequest, XMapDataReply, XMapRouteRequest, XMapRouteReply
    }

    public enum CmdNoRW : byte
    {
        /// <summary>
        /// AddWyjRep = 1 through ChangeStatusAll = 7.
        /// </summary>
        AddWyjRep = 1, ChangeWyjRep, DeleteWyjRep, AddObject, DeleteOneObject, ChangeStatus, ChangeStatusAll
    }

    /// <summary>
    /// Any byte still casts to these memberless types, so a command number is never rejected by the
    /// cast.
    /// </summary>
    public enum CmdNoA2X : byte { }
    public enum CmdNoActe : byte { }
    public enum CmdNoAdm : byte { }
    public enum CmdNoCommand : byte { }
    public enum CmdNoDBLog : byte { }
    public enum CmdNoDWA : byte { }
    public enum CmdNoERemiza : byte { }
    public enum CmdNoFileDB : byte { }
    public enum CmdNoISIWCPR : byte { }
    public enum CmdNoLog : byte { }
    public enum CmdNoMessage : byte { }
    public enum CmdNoPLICBD : byte { }
    public enum CmdNoPrzekazanie : byte { }
    public enum CmdNoSMap : byte { }
    public enum CmdNoSms : byte { }
    public enum CmdNoTAPI : byte { }
    public enum CmdNoTeleadresy : byte { }
    public enum CmdNoTrans : byte { }
    public enum CmdNoUser : byte { }
}
