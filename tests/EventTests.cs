namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Excel;
    using Stubs;
    using Xunit;

    public class EventTests
    {
        /// <summary>
        /// A handler of the given type that logs its event's name and arguments, then sets every
        /// ref argument (the Cancel) to true.
        /// </summary>
        private static Delegate Recorder(Type handlerType, string name, List<object[]> log)
        {
            ParameterExpression[] parameters = handlerType.GetMethod("Invoke").GetParameters()
                .Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            // The arguments are boxed into the log entry before the ref assignments below run, so
            // a Cancel is logged as the false the host passed.
            List<Expression> body = new List<Expression>
            {
                Expression.Call(Expression.Constant(log), typeof(List<object[]>).GetMethod("Add"),
                    Expression.NewArrayInit(typeof(object), new Expression[] { Expression.Constant(name) }
                        .Concat(parameters.Select(p => Expression.Convert(p, typeof(object)))))),
            };
            body.AddRange(parameters.Where(p => p.IsByRef).Select(p => Expression.Assign(p, Expression.Constant(true))));
            // This gives the block a void type, whatever expression came last.
            body.Add(Expression.Empty());
            return Expression.Lambda(handlerType, Expression.Block(body), parameters).Compile();
        }

        /// <summary>
        /// A value the host can tell apart from every other argument it passes.
        /// </summary>
        private static object Argument(Type type, int n)
        {
            // This is checked first. A Cancel starts as false so that the recorder's true is
            // visible in what Raise hands back.
            if (type.IsByRef)
            {
                return false;
            }
            if (type == typeof(bool))
            {
                return true;
            }
            if (type == typeof(int))
            {
                return n;
            }
            if (type == typeof(string))
            {
                return "text " + n;
            }
            if (type.IsEnum)
            {
                return Enum.ToObject(type, n);
            }
            // Each call makes a new host object, which does not override Equals, so it equals only
            // itself.
            return new HostObject("object " + n);
        }

        [Theory]
        [InlineData(typeof(AppEvents_Event), 54)]
        [InlineData(typeof(DocEvents_Event), 21)]
        public void EveryEventReachesOnlyItsOwnHandlerWithTheHostsArguments(Type events, int count)
        {
            Side side = new Side(events);
            List<object[]> log = new List<object[]>();
            string[] names = side.EventNames.ToArray();
            Assert.Equal(count, names.Length);
            foreach (string name in names)
            {
                side.Add(name, Recorder(side.HandlerType(name), name, log));
            }

            int n = 0;
            foreach (string name in names)
            {
                Type[] types = side.Source.GetMethod(name).GetParameters().Select(p => p.ParameterType).ToArray();
                // n counts across all events, so no two arguments in the run share a value. For
                // example, an int in the fifth argument slot of the run is 5.
                object[] arguments = types.Select(type => Argument(type, ++n)).ToArray();
                // Raise writes ref results back into the arguments array, so this copy keeps what
                // was sent.
                object[] passed = (object[])arguments.Clone();
                log.Clear();

                object[] back = side.Host.Raise(name, arguments);

                // A single entry means only this event's recorder ran.
                object[] call = Assert.Single(log);
                Assert.Equal(new object[] { name }.Concat(passed), call);
                for (int i = 0; i < types.Length; i++)
                {
                    // Ref slots must come back true from the recorder, and every other slot must
                    // hold the very object or value that was sent.
                    Assert.Equal(types[i].IsByRef ? true : passed[i], back[i]);
                }
            }
        }
    }
}
