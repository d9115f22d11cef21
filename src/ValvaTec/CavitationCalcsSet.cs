using System.Collections.Generic;

namespace ValvaTec
{
    /// <summary>
    /// Dictionary of List of CavitationCalcs. key is Tag.Device.Description
    /// and the list of CavitationCalcs represents the 5 conditions of the tag
    /// </summary>
    public class CavitationCalcsSet : Dictionary<string, List<CavitationCalcs> > 
    {
    }
}
