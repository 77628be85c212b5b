using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("TraderVersion.Tests.ClassOrder", "TraderVersion.Tests")]

namespace TraderVersion.Tests
{
    /// <summary>
    /// Runs the test classes in the order of their names, so that every machine runs them in the same order.
    /// </summary>
    public class ClassOrder : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }
}
