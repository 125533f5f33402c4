namespace UltimateIstanbul.Core.Enums
{
    public enum PlaceInnerTypes
    {
        None = 0,
        Palace,
        MosqueChurch,
        Monument,
        Museum,
        District,
        OthersToDo,
        OthersToSee,
        LiveMusic,
        Dancing,
        Traditional,
        Vegetarian,
        Coffeehouse,
        Fish,
        TurkishCuisine,
        InternationalCuisine,
        Mall,
        Bazaar,
        Souvenir
    }
}
