namespace Play { public static class LevelsScene { public static void Build() { } } }
