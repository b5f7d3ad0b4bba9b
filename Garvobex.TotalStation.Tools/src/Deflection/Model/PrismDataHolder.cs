/*
 * Stores two prism readings in an array indexed by the integer value of PrismType, so each type
 * used must map to 0 or 1. BoomData and FeedData are named accessors over that array.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    using System;


    [Serializable]
    public class PrismDataHolder
    {
        private PrismData[] _prismData = new PrismData[2];

        public PrismDataHolder()
        {
            _prismData[0] = new PrismData();
            _prismData[1] = new PrismData();
        }

        public PrismDataHolder Copy()
        {
            // The constructor's fresh readings are replaced by copies of this holder's readings.
            var prismDataHolder = new PrismDataHolder();

            prismDataHolder._prismData = new PrismData[_prismData.Length];
            for (var index = 0; index < _prismData.Length; index++)
            {
                prismDataHolder._prismData[index] = _prismData[index].Copy();
            }

            return prismDataHolder;
        }

        public PrismData BoomData
        {
            get => GetDataByPrismType(PrismType.Boom);
            set => SetDataByPrismType(PrismType.Boom, value);
        }

        public PrismData FeedData
        {
            get => GetDataByPrismType(PrismType.Feed);
            set => SetDataByPrismType(PrismType.Feed, value);
        }

        public PrismData GetDataByPrismType(PrismType prismType)
        {
            return _prismData[(int) prismType];
        }

        public void SetDataByPrismType(PrismType prismType, PrismData prismData)
        {
            // Stores the given instance as is, so the caller and the holder share it.
            _prismData[(int) prismType] = prismData;
        }
    }
}
