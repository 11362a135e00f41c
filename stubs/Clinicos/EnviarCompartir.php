<?php
// Stand-in for the share server, which can't be had here. Run as the router of PHP's built-in
// server on this machine (see the README), it answers /Clinicos/EnviarCompartir.php, counts each
// share it receives in compartidos.txt beside it, and answers the new count.
$ruta = strtok($_SERVER['REQUEST_URI'], '?');
if ($ruta !== '/Clinicos/EnviarCompartir.php') {
    http_response_code(404);
    exit;
}
$archivo = __DIR__ . '/compartidos.txt';
$cuenta = (is_file($archivo) ? (int) file_get_contents($archivo) : 0) + 1;
file_put_contents($archivo, $cuenta, LOCK_EX);
echo $cuenta;
