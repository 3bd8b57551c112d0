/*
 * Builds one client record for the merged personal data. The client number comes from the
 * constructor argument, and the employee list comes from a nested employee mapper over the same
 * model collection. MapLazy sets only the number, Map adds the employees, and MapToArray wraps
 * Map's result in a single-element array.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using System;
using System.Collections.Generic;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
  internal class MandantMapper<T> : ModelsToPersonalMapper<T> where T : Data.Contract.PersonalKundeMandant
  {
    private ArbeitnehmerMapper<PersonalKundeMandantArbeitnehmer> _arbeitnehmerMapper;
    private uint _mandantenNr;

    internal MandantMapper(uint mandantenNr, string arbeitnehmerId, DateTime? betreffBeginn, string modelId,
                           IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
    {
      _mandantenNr = mandantenNr;
      // Created once here, so every Map call reuses this employee mapper. The base constructor has
      // already run, so ModelId is available to pass on.
      _arbeitnehmerMapper = new ArbeitnehmerMapper<PersonalKundeMandantArbeitnehmer>(arbeitnehmerId, betreffBeginn, ModelId, models,
        personalXsdDataProvider);
    }

    protected override string PersonalPropertyName
    {
      get { return "Mandant"; }
    }

    public override T Map()
    {
      PersonalKundeMandant mandant = MapLazy();
      mandant.Arbeitnehmer = _arbeitnehmerMapper.MapToArray();

      return (T) (object) mandant;
    }

    public override T MapLazy()
    {
      PersonalKundeMandant mandant = new PersonalKundeMandant();
      // Plain decimal text of the unsigned number, with no padding: 4711 becomes "4711".
      mandant.Mandantennummer = _mandantenNr.ToString();

      return (T) (object) mandant;
    }

    internal PersonalKundeMandant[] MapToArray()
    {
      List<PersonalKundeMandant> mandanten = new List<PersonalKundeMandant>();

      mandanten.Add(Map());

      return mandanten.ToArray();
    }
  }
}
