/*
 * Contract figures held as nullable values, where null means the value was not supplied. This
 * keeps an absent salary distinct from a real zero, so consumers must check HasValue before using
 * any of them.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Model
{
    public class MainContract
    {
        /// <summary>
        /// This is a whole number, unlike HourlyRate and WeekContractedHours, which are decimal and
        /// keep fractions such as 37.5.
        /// </summary>
        public int? AnnualSalary { get; set; }

        public decimal? HourlyRate { get; set; }

        public decimal? WeekContractedHours { get; set; }

        public int? ContractType { get; set; }

        public int? PayRise { get; set; }

        public int? WeeksAYearContractedToWork { get; set; }
    }
}
