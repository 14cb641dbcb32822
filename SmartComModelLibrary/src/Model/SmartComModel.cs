/*
 * Empty model class deriving from ModelBase, declaring only a parameterless constructor.
 */
using CNMVVMLibrary;

namespace SmartComModelLibrary.Model
{
    /// <summary>
    /// Main class of application model.
    /// </summary>
    public class SmartComModel : ModelBase
    {
        public SmartComModel()
        {
            
        }
    }

}
