/*
 * Plain data holder for one inventory document, with its date, manager name and inventory table.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Rfid.Models
{
    class DocInventory
    {
        
        public  int Id;//0
        public  DateTime DateDoc;//1
        public string Manager;
        public  DataTable DataInventory;
    }
}
