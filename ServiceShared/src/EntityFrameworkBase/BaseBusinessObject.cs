namespace ServiceShared.EntityFrameworkBase
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using System.Linq;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    using ServiceShared.ServiceLayerShared;

    /// <summary>
    /// Entity Framework business object over one entity set of a DbContext. Insert, Update and
    /// Delete run the matching Before... hook first, so a derived class validates, stamps or
    /// refuses the change there.
    /// </summary>
    public abstract partial class BaseBusinessObject<TEntity, TIdentifier>
        where TEntity : class
    {
        #region Constructors

        protected BaseBusinessObject(DbContext context)
        {
            this.Context = context;
        }

        #endregion

        #region Properties

        public DbContext Context { get; set; }

        /// <summary>
        /// The key column of the entity's table, as named in the database.
        /// </summary>
        protected virtual string IdentifierColumnName
        {
            get { return null; }
        }

        protected DbSet<TEntity> EntitySet
        {
            get { return this.Context.Set<TEntity>(); }
        }

        #endregion

        #region Hooks

        protected virtual void BeforeAddOrInsert(TEntity entity)
        {
        }

        protected virtual void BeforeUpdateOrSaveChanges(TEntity entity)
        {
        }

        protected virtual void BeforeRemoveOrDelete(TEntity entity)
        {
        }

        /// <summary>
        /// Fills the columns that the tables share before a write. Of those, the tables here hold
        /// only LastModifyDate (the time of the last write); an entity without it is left as it is.
        /// </summary>
        protected void InsertCommonColumns(TEntity entity)
        {
            var lastModifyDate = entity.GetType().GetProperty("LastModifyDate");
            if (lastModifyDate != null && lastModifyDate.CanWrite && lastModifyDate.PropertyType == typeof(DateTime))
            {
                lastModifyDate.SetValue(entity, DateTime.Now);
            }
        }

        /// <summary>
        /// The shared columns of the given business object's entity (see InsertCommonColumns).
        /// </summary>
        protected static void AddSharedPropertiesForModels(BaseBusinessObject<TEntity, TIdentifier> businessObject, TEntity entity)
        {
            businessObject.InsertCommonColumns(entity);
        }

        #endregion

        #region Public methods

        public virtual IQueryable<TEntity> GetQuery()
        {
            return this.EntitySet;
        }

        public virtual List<TEntity> GetAll()
        {
            return this.EntitySet.ToList();
        }

        public virtual TEntity Get(TIdentifier identifier)
        {
            return this.EntitySet.Find(identifier);
        }

        /// <summary>
        /// Adds the entity to the context without saving; it is written by the next save.
        /// </summary>
        public virtual TEntity Add(TEntity entity)
        {
            this.BeforeAddOrInsert(entity);
            return this.EntitySet.Add(entity);
        }

        public virtual TEntity Insert(TEntity entity)
        {
            this.Add(entity);
            this.Context.SaveChanges();
            return entity;
        }

        public virtual TEntity Update(TEntity entity)
        {
            this.BeforeUpdateOrSaveChanges(entity);
            var entry = this.Context.Entry(entity);
            if (entry.State == EntityState.Detached)
            {
                this.EntitySet.Attach(entity);
                entry.State = EntityState.Modified;
            }

            this.Context.SaveChanges();
            return entity;
        }

        public virtual void Delete(TEntity entity)
        {
            this.BeforeRemoveOrDelete(entity);
            if (this.Context.Entry(entity).State == EntityState.Detached)
            {
                this.EntitySet.Attach(entity);
            }

            this.EntitySet.Remove(entity);
            this.Context.SaveChanges();
        }

        public virtual void Delete(TIdentifier identifier)
        {
            this.Delete(this.Get(identifier));
        }

        public int SaveChanges()
        {
            return this.Context.SaveChanges();
        }

        /// <summary>
        /// The connection string of the context, for queries run outside Entity Framework.
        /// </summary>
        protected string GetConnectionString()
        {
            return this.Context.Database.Connection.ConnectionString;
        }

        /// <summary>
        /// The connection string for the queries run through Dapper (the context's).
        /// </summary>
        protected string DapperConnectionString
        {
            get { return this.GetConnectionString(); }
        }

        /// <summary>
        /// The command timeout of the queries run through Dapper (the context's; null is the provider's default).
        /// </summary>
        protected int? DapperCommandTimeout
        {
            get { return this.Context.Database.CommandTimeout; }
        }

        /// <summary>
        /// The database the queries run outside Entity Framework go to: the context's connection.
        /// </summary>
        protected System.Data.Common.DbConnection ExternalService
        {
            get { return this.Context.Database.Connection; }
        }

        /// <summary>
        /// True while the context has no transaction open, so a query outside it may read its rows at once.
        /// </summary>
        protected bool TransactionIsInactive
        {
            get { return this.Context.Database.CurrentTransaction == null; }
        }

        /// <summary>
        /// The time allowed for those queries (the context's command timeout).
        /// </summary>
        protected int? ExecutionTime
        {
            get { return this.DapperCommandTimeout; }
        }

        #endregion

        #region Validation

        protected DbEntityValidationResult GetValidationErrors(TEntity entity)
        {
            return this.Context.Entry(entity).GetValidationResult();
        }

        /// <summary>
        /// Throws the entity's validation errors, if any, before anything reaches the database.
        /// </summary>
        protected void ValidateManually(DbEntityValidationResult validationResult)
        {
            if (validationResult.IsValid)
            {
                return;
            }

            throw new DbEntityValidationException(
                string.Join("; ", validationResult.ValidationErrors.Select(e => e.PropertyName + ": " + e.ErrorMessage)),
                new[] { validationResult });
        }

        /// <summary>
        /// Runs the entity's validation rules and throws their errors, if any.
        /// </summary>
        protected void CheckBusinessLogicFully(TEntity entity)
        {
            this.ValidateManually(this.GetValidationErrors(entity));
        }

        /// <summary>
        /// Runs the entity's validation rules on the given business object's context and throws their errors, if any.
        /// </summary>
        protected static void ValidateEntity(BaseBusinessObject<TEntity, TIdentifier> businessObject, TEntity entity)
        {
            businessObject.CheckBusinessLogicFully(entity);
        }

        /// <summary>
        /// The validation exception for an entity argument the operation refuses, raised with the given status.
        /// </summary>
        protected static InputParameterValidationException EntityArgumentInvalid(OperationResultStatus status)
        {
            return new InputParameterValidationException(status);
        }

        /// <summary>
        /// The exception for an operation the business object refuses, raised with the given status
        /// and written to the error log (titled with the business object's name) first.
        /// </summary>
        protected DalnoroException LogAndReturlException(OperationResultStatus status)
        {
            var exception = new DalnoroException(status);
            Dalnoro.Common.DalnoroLog.DalnoroLogError(exception, this.GetType().Name);
            return exception;
        }

        /// <summary>
        /// The exception for an entity that the operation needs and does not find, raised with the given status.
        /// </summary>
        protected static DalnoroException EntityNotFoundByKeyException(OperationResultStatus status)
        {
            return new DalnoroException(status);
        }

        #endregion
    }
}
