namespace IXLEVEX
{
    /// <summary>
    /// Raised by CEntityBase after a load, insert, update, delete or save (DatabaseLoaded,
    /// DatabaseSaved...), always with EventArgs.Empty.
    /// </summary>
    public delegate void EntityEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Raised by CEntityBase before a load, insert, update, delete or save (DatabaseLoading,
    /// DatabaseSaving...); a listener that sets e.Cancel stops the action.
    /// </summary>
    public delegate void EntityCancelEventHandler(object sender, System.ComponentModel.CancelEventArgs e);
}
