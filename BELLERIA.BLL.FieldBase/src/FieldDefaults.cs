/*
 * A list of FieldDefault items that clears itself when it is finalized.
 */
using System.Collections.Generic;
namespace BELLERIA.BLL.Fields
{
    public class FieldDefaults:List<FieldDefault>
    {
        ~FieldDefaults()
        {
            this.Clear();
        }
        
    }
}
