using System.Text.Json.Serialization;

namespace BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Model;

public class ReferenceDataItem
{
    /// <summary>
    /// Leaves CategoryCode and Name null; no constructor sets Name, so only the property setter can
    /// supply it.
    /// </summary>
    public ReferenceDataItem(int id, int code)
    {
        Id = id;
        Code = code;
    }

    /// <summary>
    /// The constructor that a JSON reader uses; Name is then read through its setter.
    /// </summary>
    [JsonConstructor]
    public ReferenceDataItem(int id, int code, int? categoryCode)
    {
        Id = id;
        Code = code;
        CategoryCode = categoryCode;
    }

    public int Id { get; set; }

    public int Code { get; set; }

    public string? Name { get; set; }

    public int? CategoryCode { get; set; }
}
