/*
 * Pairs a role code with a subrole code as plain ints, both 0 when unset.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Model
{
    public class StaffDataJobRole
    {
        public int Role { get; set; }

        public int SubRole { get; set; }
    }
}
