/*
 * Builds Bogus rules for BackupWorkerInfo: a random word name, a fresh GUID, and a tag dictionary
 * of one to five entries, each keyed by a random GUID string with a commerce department name as
 * its value.
 */
using System;
using System.Collections.Generic;
using Mimic.Abstractions.Models.Dto;
using Mimic.Abstractions.Models.Enums;
using Bogus;


namespace Mimic.Mock.Fakables
{
    public class BackupWorkerInfoFakable : IFakableClass<BackupWorkerInfo>
    {
        public Faker<BackupWorkerInfo> GetModelFaker(DateTime? dateTime = null)
        {
            var faker = new Faker<BackupWorkerInfo>();

            faker.RuleFor(m => m.Name, f => f.Lorem.Word());
            faker.RuleFor(m => m.Identifiant, f => Guid.NewGuid().ToString());

            // The Dictionary constructor throws on duplicate keys, and GUID keys make a clash
            // practically impossible.
            faker.RuleFor(m => m.Tags, f => new Dictionary<string, string>(f.Make(f.Random.Int(1, 5), MakePair)));

            return faker;
        }

        private KeyValuePair<string, string> MakePair()
        {
            var faker = new Faker();

            return new KeyValuePair<string, string>(faker.Random.Guid().ToString(),
                     faker.Commerce.Department());
        }
    }

}
