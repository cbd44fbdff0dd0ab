/*
 * Holds a lone subrole code as an int, which is 0 when unset.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Model
{
    public class StaffDataJobSubRole
    {
        public int SubRole { get; set; }
    }
}
