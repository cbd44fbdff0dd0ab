namespace BELBEFEN.DC.FEW.FileProcessingService.Model.FileStructure
{
    /// <summary>
    /// The teacher or teaching assistant fields that message parameters are named after.
    /// </summary>
    public class TeacherOrTeachingAssistantFileModel
    {
        public int? DfEProgramme { get; set; }

        public int SubRole { get; set; }
    }
}
