dotnet run | grep -qx 'pressed 1, ring 33, score 1, teeth 0, promo True' || { echo '0 passed, 1 failed'; exit 1; }
echo '1 passed, 0 failed'
