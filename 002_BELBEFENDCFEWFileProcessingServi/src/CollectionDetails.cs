/*
 * Carries a collection name, year and file preparation date as plain settable values with no
 * checks. Year may hold any int, and FilePreparationDate is DateTime.MinValue until it is
 * assigned.
 */
using System;

namespace BELBEFEN.DC.FEW.FileProcessingService.Model
{
    public class CollectionDetails
    {
        public string Collection { get; set; }

        public int Year { get; set; }

        public DateTime FilePreparationDate { get; set; }
    }
}
