/*
 * Root object holding one header and an array of staff records. StaffData is null, not empty,
 * until it is set, so loops over it need a null guard.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Model
{
    public class Message
    {
        public Header Header { get; set; }

        public StaffData[] StaffData { get; set; }
    }
}
