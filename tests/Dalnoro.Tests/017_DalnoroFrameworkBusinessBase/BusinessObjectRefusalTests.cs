using System;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.EntityFrameworkBase;
using Xunit;

namespace Dalnoro.Tests.FrameworkBusinessBase
{
    public class BusinessObjectRefusalTests
    {
        private static DalnoroEntities NewContext()
        {
            TestAppConfig.Use();
            return new DalnoroEntities("Data Source=localhost;Initial Catalog=Dalnoro;Integrated Security=True");
        }

        [Fact]
        public void CardTypesAreNeitherAddedNorRemoved()
        {
            var businessObject = new CardTypeBusinessObject(NewContext());

            foreach (Action write in new Action[]
                     {
                         () => businessObject.Add(new CardType()),
                         () => businessObject.Delete(new CardType())
                     })
            {
                var refusal = Assert.Throws<OperationResultFailureException>(write);
                Assert.Equal(new[] { OperationResultStatus.ErrorFound }, refusal.OperationResult.GetErrors());
            }
        }

        [Fact]
        public void DeletingNoEntityIsRefusedWithTheStatusEachObjectNames()
        {
            var context = NewContext();

            var hpShift = Assert.Throws<DalnoroException>(() => new HpShiftBusinessObject(context).Delete((HpShift)null));
            Assert.Equal(new[] { OperationResultStatus.CanNotDeleteIsnullObject }, hpShift.OperationResult.GetErrors());

            var product = Assert.Throws<DalnoroException>(() => new ProductBusinessObject(context).Delete((Product)null));
            Assert.Equal(new[] { OperationResultStatus.NullParameter }, product.OperationResult.GetErrors());
        }
    }
}
