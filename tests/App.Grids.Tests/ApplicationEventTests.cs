using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;

namespace App.Grids.Tests
{
    public class ApplicationEventTests
    {
        private static Delegate Field(DockingApplication application, string name)
        {
            return (Delegate)typeof(DockingApplication).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(application);
        }

        [Fact]
        public void ConcurrentSubscribersAreAllKeptOnTheNamedFieldAndRemovedAgain()
        {
            GridsApplication application = new GridsApplication();
            EventHandler[] handlers = Enumerable.Range(0, 64).Select(index => new EventHandler((sender, e) => { })).ToArray();

            Parallel.ForEach(handlers, handler => application.StateChanged += handler);
            Assert.Equal(64, Field(application, "Changed").GetInvocationList().Length);

            Parallel.ForEach(handlers, handler => application.StateChanged -= handler);
            Assert.Null(Field(application, "Changed"));
        }
    }
}
