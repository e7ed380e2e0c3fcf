/*
 * Declares an empty view-model class whose only member is a constructor that does nothing.
 */
using Wellelor.Pelleria.Client.Model.UserProfile;
using Wellelor.Pelleria;
using Wellelor.Pelleria.Model;

namespace AssemblyCSharp
{
    public class MegaSettingsVM
    {
        public MegaSettingsVM()
        {
            
        }

    }
}
