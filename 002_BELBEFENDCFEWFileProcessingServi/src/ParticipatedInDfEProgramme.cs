/*
 * Wraps a single nullable programme code, so a listed entry can still record that no value was
 * given.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Model
{
    public class ParticipatedInDfEProgramme
    {
        public int? DfEProgramme { get; set; }
    }
}
