// The gulpfile of the web project that the GulpHelper tests build: "build" writes the file named by
// --jsoutputfile, as a publish asks it to.
const fs = require('fs');

function argument(name) {
    const index = process.argv.indexOf(name);
    return index < 0 ? undefined : process.argv[index + 1];
}

exports.build = function build(done) {
    fs.writeFileSync(argument('--jsoutputfile'), '// built by gulp for ' + argument('--buildConfiguration'));
    done();
};

exports.clean = function clean(done) {
    done();
};
