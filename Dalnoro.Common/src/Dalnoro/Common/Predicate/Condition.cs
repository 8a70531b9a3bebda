/*
 * A condition tree tied to an entity type name, marked for both binary and data-contract
 * serialization.
 */
namespace Dalnoro.Common.Predicate {
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.Serialization;
    using global::System;
	using global::System.Linq.Expressions;

	[Serializable]
	[DataContract]
	public class Condition {

		public Condition() {
		}

		/// <summary>
		/// The Id can be read publicly but only set from inside this assembly.
		/// </summary>
		[DataMember] 
		public Guid Id { get; internal set; }

		[DataMember]
		public string EntityTypeName { get; set; }
		[DataMember]
		public ConditionTree Tree { get; set; }

	}
}
