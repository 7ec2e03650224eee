/*
 * Plain field holder for one inventory row, with planned and actual counts per item and document.
 */
using System;

namespace Rfid.Models
{
    class DataInventory
    {
        public int Id;
        public int NomId;
        public int Plan;
        public int Fact;
        public int DocId;
        public DateTime DateDoc;
        public string Manager;
        public string NomId_1C;
    }
}
