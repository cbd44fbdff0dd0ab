/*
 * Groups a CollectionDetails and a Source into one header. Both references stay null until
 * assigned, so readers must null-check them before reading any of their fields.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Model
{
    public class Header
    {
        public CollectionDetails CollectionDetails { get; set; }

        public Source Source { get; set; }
    }
}
