using System;

namespace ValbeRix
{
    /// <summary>
    /// The control that hosts the device's service panels (CmdService...UC). It hands every set of
    /// property values it has read to the panels, which enable themselves from them.
    /// </summary>
    public interface ICmdServiceDataHost
    {
        event EventHandler<UpdatePropValuesEventArgs> UpdatePropValues;
    }
}
