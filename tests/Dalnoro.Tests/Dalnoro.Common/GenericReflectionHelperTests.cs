using System;
using Dalnoro.Common;
using Xunit;

namespace Dalnoro.Tests.Common
{
    public class GenericReflectionHelperTests
    {
        private class Person
        {
            public string Name { get; set; }
            public Person Parent { get; set; }
        }

        [Fact]
        public void PropertyNamesComeFromTheLambdaPath()
        {
            Assert.Equal("Name", GenericReflectionHelper<Person>.GetPropertyName(p => p.Name));
            // A nested access gives the whole dotted path, not just the last member. A null
            // expression throws ArgumentNullException.
            Assert.Equal("Parent.Name", GenericReflectionHelper<Person>.GetPropertyName(p => p.Parent.Name));
            Assert.Throws<ArgumentNullException>(() => GenericReflectionHelper<Person>.GetPropertyName<string>((System.Linq.Expressions.Expression<Func<Person, string>>)null));
        }
    }
}
