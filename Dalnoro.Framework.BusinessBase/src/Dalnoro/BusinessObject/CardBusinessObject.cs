/*
 * Reads cards straight from the database with Dapper over its own SqlConnection instead of going
 * through the entity context. The identifier column is "Card_No". The add, update and remove hooks
 * each throw a ServiceLayerException with ShouldBeImplemented.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class CardBusinessObject : BaseBusinessObject<Card, int>
    {
        #region Constructor
        public CardBusinessObject(DalnoroEntities context) : base(context)
        {

        }
        #endregion
        #region Abstract Members Implementations
        protected override string IdentifierColumnName
        {
            get { return "Card_No"; }
        }
        protected override void BeforeAddOrInsert(Card entity)
        {
            throw new ServiceLayerException(OperationResultStatus.ShouldBeImplemented);
        }

        protected override void BeforeUpdateOrSaveChanges(Card entity)
        {
            throw new ServiceLayerException(OperationResultStatus.ShouldBeImplemented);
        }

        protected override void BeforeRemoveOrDelete(Card entity)
        {
            throw new ServiceLayerException(OperationResultStatus.ShouldBeImplemented);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns every row of CARDS with no filter. The aliases rename the columns so that Dapper
        /// maps them by name onto Card_No, CardType and DefaultTitle, and any other Card property
        /// keeps its default. An empty table gives an empty list.
        /// </summary>
        public List<Card> GetZaltaVelCards()
        {
            const string query = @"SELECT [CARD_NO]     AS Card_No,
                                        [CARD_TYPE]   AS CardType,
                                        [FirstTitle]  AS DefaultTitle
                                 FROM   [CARDS]";
            // Each call opens its own connection from GetConnectionString. ToList builds the
            // result before the using block disposes the connection.
            using (var connection = new SqlConnection(GetConnectionString()))
            {
                return connection.Query<Card>(query, commandType: CommandType.Text).ToList();
            }
        }
        #endregion
    }
}
