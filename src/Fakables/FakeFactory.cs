/*
 * Generates fake model instances through any IFakableClass implementation, using a random base
 * date within the current UTC day. FakeOne builds one object from that date. Fake builds a list
 * whose items each step back one more day, with a new rule set per item.
 */
using System;
using System.Collections.Generic;

namespace Mimic.Mock.Fakables
{
    public static class FakeFactory
    {

        public static T FakeOne<T, TFaker>()
            where T : class, new()
            where TFaker : class, IFakableClass<T>, new()

        {

            TFaker fakable = new TFaker();

            var dateFaker = new Bogus.Faker("en");
            var dateFake = dateFaker.Date.Between(DateTime.UtcNow.Date,
                                            DateTime.UtcNow.Date.AddDays(1).AddSeconds(-1));

            var modelFaker = fakable.GetModelFaker(dateFake);

            return modelFaker.Generate();
        }

        public static List<T> Fake<T, TFaker>(int number)
            where T : class, new()
            where TFaker : class, IFakableClass<T>, new()

        {

            TFaker fakable = new TFaker();

            var dateFaker = new Bogus.Faker("en");
            var dateFake = dateFaker.Date.Between(DateTime.UtcNow.Date,
                                DateTime.UtcNow.Date.AddDays(1).AddSeconds(-1));


            //On cre plein de data qui va augmenter au fur et a mesure des jours.
            var lst = new List<T>();

            for (int i = 0; i < number; i++)
            {
                // With number 3 and a base of today at 14:00, the items get today at 14:00,
                // yesterday at 14:00 and the day before at 14:00.
                var date = dateFake.AddDays(-i);

                var modelFaker = fakable.GetModelFaker(date);
                lst.Add(modelFaker.Generate());
            }

            return lst;
        }
    }
}
