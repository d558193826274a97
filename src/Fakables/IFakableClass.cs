/*
 * Contract for supplying a Bogus rule set for T, optionally anchored to a date.
 */
using Bogus;
using System;

namespace Mimic.Mock.Fakables
{
    public interface IFakableClass<T> where T : class, new()
    {
        public Faker<T> GetModelFaker(DateTime? dateTime = null);
    }
}
