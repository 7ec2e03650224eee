using System;
using System.Data;
using Rfid.ViewModels;
using Xunit;

namespace Rfid.Tests
{
    public class ViewModelTests : Database
    {
        [Fact]
        public void CreatedItemIsReadBack()
        {
            NomenklatureViewModel viewModel = new NomenklatureViewModel();
            Assert.Equal("success", viewModel.CreateNomenktlature("A1", "Chair", "Office chair", "CH-1", 3));
            Models.Nomenklature item = Assert.IsType<Models.Nomenklature>(Assert.Single(new NomenklatureViewModel().GetNomenklatures()));
            Assert.Equal("A1", item.Id_1C);
            Assert.Equal(3, item.CountPlan);
        }
    }
}
