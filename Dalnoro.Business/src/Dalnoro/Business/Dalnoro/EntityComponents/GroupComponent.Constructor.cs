namespace Dalnoro.Business.Dalnoro.EntityComponents
{
   using Data;

   /// <summary>
   /// The constructor of GroupComponent, on its own so the pieces of the class that build can
   /// come in without the ones that do not.
   /// </summary>
   public partial class GroupComponent : BaseComponent
   {
      public GroupComponent(DalnoroEntities database, global::ServiceShared.SharedParameters sharedParameter)
         : base(database, sharedParameter)
      {
      }
   }
}
