using Bogus;
using Mimic.Abstractions.Models.Dto;
using System.Collections.Generic;

namespace Mimic.Mock.Fakables
{
    /// <summary>
    /// Generate (Mock) <see cref="InfoBackupWorker"/> datas
    /// </summary>
    public class InfoBackupWorkerFakable : IFakableClass<InfoBackupWorker>
    {
        /// <summary>
        /// Get the Faker <see cref="Faker{T}"/> for <see cref="InfoBackupWorker"/> class
        /// </summary>
        /// <returns>The Faker <see cref="Faker{T}"/></returns>
        public Faker<InfoBackupWorker> GetModelFaker()
        {
            Faker<InfoBackupWorker> fakes = new();

            fakes.RuleFor(m => m.Name, f => f.Name.Suffix());

            fakes.RuleFor(m => m.Identifiant, f => System.Guid.NewGuid().ToString());

            fakes.RuleFor(m => m.Tags, f =>
            {
                // The dictionary constructor throws on a duplicate key. Keys are random GUIDs, so
                // collisions are practically impossible.
                return new Dictionary<string, string>(f.Make(f.Random.Int(1, 5), MakePair));
            });

            return fakes;
        }

        /// <summary>
        /// Make a pair of random strings.
        /// </summary>
        /// <returns>The key/value pair</returns>
        private KeyValuePair<string, string> MakePair()
        {
            // This unseeded Faker is separate from the one running the rule, so tags ignore any
            // seed set on the outer faker.
            Faker f = new();

            return new KeyValuePair<string, string>(f.Random.Guid().ToString(), f.Commerce.Department(3));
        }
    }
}
