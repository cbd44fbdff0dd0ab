/*
 * Field-name constants taken by nameof from TeacherOrTeachingAssistantFileModel, so renaming those
 * properties changes these values at compile time.
 */
using BELBEFEN.DC.FEW.FileProcessingService.Model.FileStructure;

namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants
{
    public class FieldNames
    {
        public const string DfEProgramme = nameof(TeacherOrTeachingAssistantFileModel.DfEProgramme);
        public const string SubRole = nameof(TeacherOrTeachingAssistantFileModel.SubRole);
    }
}
